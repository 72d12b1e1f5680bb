/*
 * Snapshot of an entity's values at Data, flagged Eliminato for deletions; Valori starts as a bare
 * object until AggiungiCommit assigns it.
 */
namespace Common.Entità
{
    public class CCommit
    {
        public bool Eliminato { get; set; } = false;
        public DateTime Data = DateTime.MinValue;
        public object? Valori { get; set; } = new();

        public override string ToString()
        {
            string lRis = Data.ToString();
            if (Eliminato) lRis += " *** eliminato ***";
            if (Valori != null) lRis += " (presenza di valori)"; else lRis += " (oggetto valori)";
            return lRis;
        }
    }
}
