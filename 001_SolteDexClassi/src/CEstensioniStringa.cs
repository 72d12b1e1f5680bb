namespace SolteDex.Classi
{
    public static class CEstensioniStringa
    {
        /// <summary>
        /// Trim che tollera null: restituisce sempre una stringa.
        /// </summary>
        public static string TrimEx(this string pTesto)
        {
            return (pTesto ?? "").Trim();
        }
    }
}
