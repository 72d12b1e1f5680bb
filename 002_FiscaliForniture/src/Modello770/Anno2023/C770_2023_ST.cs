/*
 * Defines the ST section of the 2023 770 supply as non-positional field groups. C770_2023_ST holds
 * two header values and a list of detail rows, and C770_2023_ST_Dato describes one detail row.
 * Both report the identifier "ST". The header allows one occurrence starting at position 1, and a
 * detail row allows up to 12 occurrences starting at position 2. Each Inizializza first runs the
 * base initialization with the given index, then binds every field to its pair of numbers.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;


namespace Fiscali.Forniture.Modello770.Anno2023
{
    public class C770_2023_ST : CGruppoCampiNonPosizionaliADE
    {

        public override string GetIdentificativo() => "ST";

        public override int GetMassimoNumeroOccorrenze() => 1;

        public override int GetPosizionePrimaOccorrenza() => 1;

        public CCampoStringa CodiceFiscaleSostitutoImposta { get; set; } = new();
        public CCampoIntero EventiEccezionali { get; set; } = new();
        /// <summary>
        /// Dati starts empty and is not bound to any field in Inizializza; its items are
        /// C770_2023_ST_Dato groups.
        /// </summary>
        public List<C770_2023_ST_Dato> Dati { get; set; } = new List<C770_2023_ST_Dato>();

        public override void Inizializza(int pIndice = 0)
        {
            base.Inizializza(pIndice);
            ConfiguraCampoNonPosizionale(CodiceFiscaleSostitutoImposta, 1, 1);
            ConfiguraCampoNonPosizionale(EventiEccezionali, 2, 1);

        }
    }

    public class C770_2023_ST_Dato : CGruppoCampiNonPosizionaliADE
    {

        public override string GetIdentificativo() => "ST";

        public override int GetMassimoNumeroOccorrenze() => 12;
        public override int GetPosizionePrimaOccorrenza() => 2;

        public CCampoStringa PeriodoRiferimento { get; set; } = new();
        public CCampoDecimale RitenutaOperata { get; set; } = new();
        public CCampoDecimale ImportoVersato { get; set; } = new();
        public CCampoDecimale Interessi { get; set; } = new();
        public CCampoBool Ravvedimento { get; set; } = new();
        public CCampoStringa Note { get; set; } = new();
        public CCampoStringa CodiceTributo { get; set; } = new();
        public CCampoData DataVersamento { get; set; } = new();

        public override void Inizializza(int pIndice = 0)
        {
            base.Inizializza(pIndice);

            // Every field in this class passes 0 as its second number, where the header uses 1.
            // First numbers 3 to 6, 12 and 13 are given to no field here. Only PeriodoRiferimento
            // is right-aligned.
            ConfiguraCampoNonPosizionale(PeriodoRiferimento, 1, 0); PeriodoRiferimento.Allineamento = Campo_Allineamento.Destra;
            ConfiguraCampoNonPosizionale(RitenutaOperata, 2, 0);
            ConfiguraCampoNonPosizionale(ImportoVersato, 7, 0);
            ConfiguraCampoNonPosizionale(Interessi, 8, 0);
            ConfiguraCampoNonPosizionale(Ravvedimento, 9, 0);
            ConfiguraCampoNonPosizionale(Note, 10, 0);
            ConfiguraCampoNonPosizionale(CodiceTributo, 11, 0);
            ConfiguraCampoNonPosizionale(DataVersamento, 14, 0);
        }

        /// <summary>
        /// Builds a readable summary from the period, the tax code and the withheld amount. The
        /// paid amount and its date are appended only when DataVersamento differs from
        /// DateOnly.MinValue, which stands for no date. For example, with RitenutaOperata 100 and
        /// no date, the text ends with ", Ritenuta operata 100". Interessi, Ravvedimento and Note
        /// never appear in it.
        /// </summary>
        public override string ToString()
        {
            String l_Stringa = "Periodo " + PeriodoRiferimento.Valore + ", Tributo " + CodiceTributo.Valore;
            l_Stringa += ", Ritenuta operata " + RitenutaOperata.Valore.ToString() ;
            if (DataVersamento.Valore != DateOnly.MinValue) l_Stringa += ", Ritenuta versata " + ImportoVersato.Valore.ToString() + " il " + DataVersamento.Valore.ToString();
            return l_Stringa;
        }
    }
}
