using System;
using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.Modello770.Anno2025
{
    /// <summary>
    /// Dato ripetuto della sezione ST - Eccedenze di versamento a seguito di riconoscimento di crediti/rimborsi/interessi
    /// </summary>
    public class C770_2025_ST_Dato : CGruppoCampiNonPosizionaliADE
    {
        /// <summary>
        /// Identificativo della sezione. Eventuale (ST)
        /// </summary>
        /// <returns></returns>
        public override string GetIdentificativo() => "ST";

        /// <summary>
        /// Massimo numero di occorrenze.
        /// </summary>
        /// <returns></returns>
        public override int GetMassimoNumeroOccorrenze() => 12;

        /// <summary>
        /// Posizione della prima occorrenza di questo campo all'interno della struttura di appartenenza.
        /// </summary>
        /// <returns></returns>
        public override int GetPosizionePrimaOccorrenza() => 2;

        /// <summary>
        /// Periodo di riferimento
        /// </summary>
        public CCampoStringa PeriodoRiferimento { get; set; } = new();
        public CCampoDecimale RitenutaOperata { get; set; } = new();
        public CCampoDecimale ImportoVersato { get; set; } = new();
        public CCampoDecimale Interessi { get; set; } = new();
        public CCampoBool Ravvedimento { get; set; } = new();
        public CCampoStringa Note { get; set; } = new();
        public CCampoStringa CodiceTributo { get; set; } = new();
        public CCampoData DataVersamento { get; set; } = new();

        /// <summary>
        /// Configura i campi della sezione.
        /// </summary>
        public override void Inizializza(int pIndice = 0)
        {
            base.Inizializza(pIndice);
            // Columns 3 to 6, 12 and 13 of each row are not mapped here, so they are neither read
            // nor written through this class.
            ConfiguraCampoNonPosizionale(PeriodoRiferimento, 1, 0);
            // Only the period is left-aligned; every other field keeps the default alignment.
            PeriodoRiferimento.Allineamento = Campo_Allineamento.Sinistra;
            ConfiguraCampoNonPosizionale(RitenutaOperata, 2, 0);
            ConfiguraCampoNonPosizionale(ImportoVersato, 7, 0);
            ConfiguraCampoNonPosizionale(Interessi, 8, 0);
            ConfiguraCampoNonPosizionale(Ravvedimento, 9, 0);
            ConfiguraCampoNonPosizionale(Note, 10, 0);
            ConfiguraCampoNonPosizionale(CodiceTributo, 11, 0);
            ConfiguraCampoNonPosizionale(DataVersamento, 14, 0);
        }

        public override string ToString()
        {
            string retval = $"Periodo {PeriodoRiferimento.Valore}, Tributo {CodiceTributo.Valore}";
            retval += $", Ritenuta operata {RitenutaOperata.Valore.ToString()}";
            // The paid amount and date are added only when DataVersamento differs from
            // default(DateOnly), 01/01/0001, which is treated as "not paid". A row with no date
            // reads, for example, "Periodo 01, Tributo X, Ritenuta operata 100".
            if (DataVersamento.Valore != new DateOnly()) retval += $", Ritenuta versata {ImportoVersato.Valore.ToString()} il {DataVersamento.Valore.ToString()}";
            return retval;
        }
    }
}
