/*
 * Declares the M record of this F24 layout as typed field objects, each bound in the constructor
 * to a start column and a width. The bindings run end to end with no gap or overlap: TipoRecord
 * starts at column 1 and DataVersamento ends at column 1897. The fields cover the CFContribuente
 * key, the Versante and Contribuente identity and residence data, a coobbligato, bank coordinates,
 * the SaldoTotaleDebito amount and DataVersamento. RecordV holds the V records tied to this one.
 * It has no column binding, so it sits outside the positional layout.
 */
using System.Collections.Generic;
using Fiscali.Forniture.Struttura;
using PersonalizzazioneJson;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.F24.Anno2025
{
    /// <summary>
    /// Derives from CRecordADE, which supplies ConfiguraCampoPosizionale. Every field is created by
    /// its property initializer before the constructor body runs, so the constructor can bind them
    /// without null checks.
    /// </summary>
    public class CF24_2025_M : CRecordADE
    {
        public CCampoStringa TipoRecord { get; set; } = new CCampoStringa();
        public CCampoStringa CFContribuente { get; set; } = new CCampoStringa();
        public CCampoIntero ProgressivoModulo { get; set; } = new CCampoIntero();
        public CCampoStringa SpazioUtente { get; set; } = new CCampoStringa();
        /// <summary>
        /// Filler fields carry no named data but are still bound, which keeps the column ranges
        /// contiguous; Filler spans columns 29 to 53.
        /// </summary>
        public CCampoStringa Filler { get; set; } = new CCampoStringa();
        public CCampoStringa SpazioUtenteIdentificativoModello { get; set; } = new CCampoStringa();
        public CCampoStringa Filler1 { get; set; } = new CCampoStringa();
        public CCampoStringa ValutaDelega { get; set; } = new CCampoStringa();
        public CCampoIntero EsercizioCavallo { get; set; } = new CCampoIntero();
        public CCampoIntero FlagVersante { get; set; } = new CCampoIntero();
        public CCampoStringa CFVersante { get; set; } = new CCampoStringa();
        public CCampoIntero TipoVersante { get; set; } = new CCampoIntero();
        public CCampoStringa CognomeVersante { get; set; } = new CCampoStringa();
        public CCampoStringa NomeVersante { get; set; } = new CCampoStringa();
        public CCampoStringa SessoVersante { get; set; } = new CCampoStringa();
        public CCampoData DataNascitaVersante { get; set; } = new CCampoData();
        public CCampoStringa ComuneNascitaVersante { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaNascitaVersante { get; set; } = new CCampoStringa();
        public CCampoStringa ComuneResidenzaVersante { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaResidenzaVersante { get; set; } = new CCampoStringa();
        public CCampoIntero CapResidenzaVersante { get; set; } = new CCampoIntero();
        public CCampoStringa IndirizzoResidenzaVersante { get; set; } = new CCampoStringa();
        public CCampoStringa ComuneResidenzaContribuente { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaResidenzaContribuente { get; set; } = new CCampoStringa();
        public CCampoIntero CapResidenzaContribuente { get; set; } = new CCampoIntero();
        public CCampoStringa IndirizzoResidenzaContribuente { get; set; } = new CCampoStringa();
        public CCampoStringa Telefono { get; set; } = new CCampoStringa();
        public CCampoStringa Filler2 { get; set; } = new CCampoStringa();
        public CCampoStringa Cognome { get; set; } = new CCampoStringa();
        public CCampoStringa Nome { get; set; } = new CCampoStringa();
        public CCampoData DataNascita { get; set; } = new CCampoData();
        public CCampoStringa Sesso { get; set; } = new CCampoStringa();
        public CCampoStringa ComuneNascita { get; set; } = new CCampoStringa();
        public CCampoStringa ProvinciaNascita { get; set; } = new CCampoStringa();
        public CCampoStringa Denominazione { get; set; } = new CCampoStringa();
        public CCampoStringa CodiceIdentificativoCoobbligato { get; set; } = new CCampoStringa();
        public CCampoStringa CFCoobbligato { get; set; } = new CCampoStringa();
        public CCampoStringa Filler3 { get; set; } = new CCampoStringa();
        public CCampoStringa CoordinateIban { get; set; } = new CCampoStringa();
        public CCampoStringa TipoTitolareConto { get; set; } = new CCampoStringa();
        public CCampoStringa CFTitolareConto { get; set; } = new CCampoStringa();
        public CCampoStringa ABI { get; set; } = new CCampoStringa();
        public CCampoStringa CAB { get; set; } = new CCampoStringa();
        public CCampoStringa Conto { get; set; } = new CCampoStringa();
        public CCampoStringa CIN { get; set; } = new CCampoStringa();
        public CCampoStringa Filler4 { get; set; } = new CCampoStringa();
        public CCampoStringa Valuta { get; set; } = new CCampoStringa();

        /// <summary>
        /// Carries ProprietaColonna with SottoTotale set to true; the amount itself is bound to
        /// columns 1873 to 1887 in the constructor.
        /// </summary>
        [ProprietaColonna(SottoTotale: true)]
        public CCampoDecimale SaldoTotaleDebito { get; set; } = new CCampoDecimale();
        public CCampoData DataVersamento { get; set; } = new CCampoData();

        /// <summary>
        /// RecordV starts empty and is never bound to columns here: the constructor neither fills
        /// nor places it, so its contents depend entirely on whoever populates the list.
        /// </summary>
        public List<CF24_2025_V> RecordV { get; set; } = new List<CF24_2025_V>();

        /// <summary>
        /// The second argument is the 1-based start column and the third is the width, as the chain
        /// shows: CFContribuente starts at 2 with width 16, so ProgressivoModulo starts at 18. Any
        /// width change must move every later start by the same amount, or fields will overlap or
        /// leave gaps.
        /// </summary>
        public CF24_2025_M()
        {
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            ConfiguraCampoPosizionale(CFContribuente, 2, 16);
            ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);
            ConfiguraCampoPosizionale(SpazioUtente, 26, 3);
            ConfiguraCampoPosizionale(Filler, 29, 25);
            ConfiguraCampoPosizionale(SpazioUtenteIdentificativoModello, 54, 20);
            // Filler1 is 17 wide here (74 to 90), whereas the V record uses 16 and puts
            // TipoModello at 90, so the two records share the same columns only up to 73.
            ConfiguraCampoPosizionale(Filler1, 74, 17);
            ConfiguraCampoPosizionale(ValutaDelega, 91, 1);
            ConfiguraCampoPosizionale(EsercizioCavallo, 92, 1);
            ConfiguraCampoPosizionale(FlagVersante, 93, 1);
            ConfiguraCampoPosizionale(CFVersante, 94, 16);
            ConfiguraCampoPosizionale(TipoVersante, 110, 1);
            ConfiguraCampoPosizionale(CognomeVersante, 111, 24);
            ConfiguraCampoPosizionale(NomeVersante, 135, 20);
            ConfiguraCampoPosizionale(SessoVersante, 155, 1);
            ConfiguraCampoPosizionale(DataNascitaVersante, 156, 8);
            ConfiguraCampoPosizionale(ComuneNascitaVersante, 164, 40);
            ConfiguraCampoPosizionale(ProvinciaNascitaVersante, 204, 2);
            ConfiguraCampoPosizionale(ComuneResidenzaVersante, 206, 40);
            ConfiguraCampoPosizionale(ProvinciaResidenzaVersante, 246, 2);
            ConfiguraCampoPosizionale(CapResidenzaVersante, 248, 5);
            ConfiguraCampoPosizionale(IndirizzoResidenzaVersante, 253, 35);
            ConfiguraCampoPosizionale(ComuneResidenzaContribuente, 288, 40);
            ConfiguraCampoPosizionale(ProvinciaResidenzaContribuente, 328, 2);
            ConfiguraCampoPosizionale(CapResidenzaContribuente, 330, 5);
            ConfiguraCampoPosizionale(IndirizzoResidenzaContribuente, 335, 35);
            ConfiguraCampoPosizionale(Telefono, 370, 12);
            ConfiguraCampoPosizionale(Filler2, 382, 56);
            ConfiguraCampoPosizionale(Cognome, 438, 24);
            ConfiguraCampoPosizionale(Nome, 462, 20);
            ConfiguraCampoPosizionale(DataNascita, 482, 8);
            ConfiguraCampoPosizionale(Sesso, 490, 1);
            ConfiguraCampoPosizionale(ComuneNascita, 491, 25);
            ConfiguraCampoPosizionale(ProvinciaNascita, 516, 2);
            ConfiguraCampoPosizionale(Denominazione, 518, 55);
            ConfiguraCampoPosizionale(CodiceIdentificativoCoobbligato, 573, 2);
            ConfiguraCampoPosizionale(CFCoobbligato, 575, 16);
            // Filler3 is the widest span, 1150 columns from 591 to 1740, which puts CoordinateIban
            // at 1741.
            ConfiguraCampoPosizionale(Filler3, 591, 1150);
            // CoordinateIban takes 27 columns, and ABI, CAB, Conto and CIN follow as separate
            // fields from 1786 to 1808.
            ConfiguraCampoPosizionale(CoordinateIban, 1741, 27);
            ConfiguraCampoPosizionale(TipoTitolareConto, 1768, 2);
            ConfiguraCampoPosizionale(CFTitolareConto, 1770, 16);
            ConfiguraCampoPosizionale(ABI, 1786, 5);
            ConfiguraCampoPosizionale(CAB, 1791, 5);
            ConfiguraCampoPosizionale(Conto, 1796, 12);
            ConfiguraCampoPosizionale(CIN, 1808, 1);
            ConfiguraCampoPosizionale(Filler4, 1809, 60);
            ConfiguraCampoPosizionale(Valuta, 1869, 4);

            ConfiguraCampoPosizionale(SaldoTotaleDebito, 1873, 15);
            // Unlike the V amounts, SaldoTotaleDebito gets no decimal count or separator here;
            // only ValoreDaScrivereSeDefault is set, to 0, for this 15-column field.
            SaldoTotaleDebito.ValoreDaScrivereSeDefault = 0;

            ConfiguraCampoPosizionale(DataVersamento, 1888, 10);
            // The dd-MM-yyyy pattern always yields 10 characters (two digits, dash, two digits,
            // dash, four digits), matching the 10-column width. The 8-column birth dates above get
            // no SetFormato call and keep whatever format CCampoData applies by default.
            DataVersamento.SetFormato("dd-MM-yyyy");
        }
    }
}
