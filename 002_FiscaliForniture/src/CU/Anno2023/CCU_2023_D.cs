/*
 * Layout of record D: a positional header in columns 1 to 89, a trailing filler at 1890 to 1897,
 * and three non-positional field groups. The three groups share the identifier "DA" and are told
 * apart by their position 1, 2 or 3. Each group class fixes its placement through three overrides
 * and registers its fields with a field number and the group position. On import, CCU_2023 adds
 * the D to the last B's RecordD list and later adds H records to this D's RecordH list.
 */
using StruttureTracciati;
using StruttureTracciati.Campi;
using StruttureTracciati.Struttura;
using System.ComponentModel.Design;
using Fiscali.Forniture.Struttura;

namespace Fiscali.Forniture.CU.Anno2023
{
    public class CCU_2023_D : CRecordADE 
    {
        public CCampoStringa TipoRecord { get; set; } = new();
        public CCampoStringa CFSostitutoImposta { get; set; } = new();
        public CCampoIntero ProgressivoModulo { get; set; } = new();
        public CCampoStringa CFPercipiente { get; set; } = new();
        /// <summary>
        /// Five-digit certification progressive, columns 42–46.
        /// </summary>
        public CCampoIntero ProgressivoCertificazione { get; set; } = new();
        public CCampoStringa IdentificativoInvio { get; set; } = new();
        public CCampoIntero ProgressivoDichiarazione { get; set; } = new();
        public CCampoStringa SpazioDisposizioneUtente { get; set; } = new();
        /// <summary>
        /// One-column string at 84; Filler1 then fills 85–88.
        /// </summary>
        public CCampoStringa AnnullamentoSostituzione { get; set; } = new();
        public CCampoStringa Filler1 { get; set; } = new();
        public CCampoBool FlagConferma { get; set; } = new();
        /// <summary>
        /// Group objects are not passed to ConfiguraCampoPosizionale; each one configures its own
        /// fields in its constructor.
        /// </summary>
        public CCU_2023_RecordD_SostitutoImposta SostitutoImposta { get; set; } = new();
        public CCU_2023_RecordD_Percettore Percettore { get; set; } = new();
        public CCU_2023_RecordD_Firma Firma { get; set; } = new();
        /// <summary>
        /// Receives, via CCU_2023.GestisciRecordImportato, the H records that follow this D in the
        /// file.
        /// </summary>
        public List<CCU_2023_H> RecordH { get; set; } = new();
        public CCampoStringa Filler2 { get; set; } = new();

        public CCU_2023_D()
        {
            ConfiguraCampoPosizionale(TipoRecord, 1, 1);
            TipoRecord.Valore = "D";
            // Columns 1–46 (type, CFSostitutoImposta, ProgressivoModulo, CFPercipiente,
            // ProgressivoCertificazione) sit at the same positions as in the CCU_2025_H layout.
            ConfiguraCampoPosizionale(CFSostitutoImposta, 2, 16);
            ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);
            ConfiguraCampoPosizionale(CFPercipiente, 26, 16);
            ConfiguraCampoPosizionale(ProgressivoCertificazione, 42, 5);
            // 17 columns, 47–63, followed by a six-digit progressive at 64–69.
            ConfiguraCampoPosizionale(IdentificativoInvio, 47, 17);
            ConfiguraCampoPosizionale(ProgressivoDichiarazione, 64, 6);
            ConfiguraCampoPosizionale(SpazioDisposizioneUtente, 70, 14);
            ConfiguraCampoPosizionale(AnnullamentoSostituzione, 84, 1);
            ConfiguraCampoPosizionale(Filler1, 85, 4);
            // The last positional header field, at column 89; nothing positional is registered
            // from 90 to 1889, before Filler2.
            ConfiguraCampoPosizionale(FlagConferma, 89, 1);
            // Ends at 1890+8−1=1897, the record's last column.
            ConfiguraCampoPosizionale(Filler2, 1890, 8);
        }
    }

    /// <summary>
    /// Group 1 of the DA fields: one occurrence at position 1.
    /// </summary>
    public class CCU_2023_RecordD_SostitutoImposta : CGruppoCampiNonPosizionaliADE
    {
        public override int GetPosizionePrimaOccorrenza()
        {
            // Position 1 here, 2 for Percettore and 3 for Firma; the same number is the second
            // argument of every ConfiguraCampoNonPosizionale call in the group.
            return 1;
        }
        public override int GetMassimoNumeroOccorrenze()
        {
            // At most one occurrence of this group per D record.
            return 1;
        }
        public override string GetIdentificativo()
        {
            // All three D groups return "DA", so the position, not the identifier, separates them.
            return "DA";
        }
        public CCampoStringa CodiceFiscale { get; set; } = new();
        public CCampoStringa CognomeDenominazione { get; set; } = new();
        public CCampoStringa Nome { get; set; } = new();
        public CCampoStringa ComuneResidenza { get; set; } = new();
        public CCampoStringa ProvinciaResidenza { get; set; } = new();
        public CCampoStringa CAP { get; set; } = new();
        public CCampoStringa Indirizzo { get; set; } = new();
        public CCampoStringa TelefonoFax { get; set; } = new();
        public CCampoStringa Email { get; set; } = new();
        public CCampoStringa CodiceAttività { get; set; } = new();
        public CCampoStringa CodiceSede { get; set; } = new();

        public CCU_2023_RecordD_SostitutoImposta()
        {
            // The first argument numbers the field within the group, 1 to 11 here; the second
            // repeats the group position 1.
            ConfiguraCampoNonPosizionale(CodiceFiscale, 1, 1);
            ConfiguraCampoNonPosizionale(CognomeDenominazione, 2, 1);
            ConfiguraCampoNonPosizionale(Nome, 3, 1);
            ConfiguraCampoNonPosizionale(ComuneResidenza, 4, 1);
            ConfiguraCampoNonPosizionale(ProvinciaResidenza, 5, 1);
            ConfiguraCampoNonPosizionale(CAP, 6, 1);
            ConfiguraCampoNonPosizionale(Indirizzo, 7, 1);
            ConfiguraCampoNonPosizionale(TelefonoFax, 8, 1);
            ConfiguraCampoNonPosizionale(Email, 9, 1);
            ConfiguraCampoNonPosizionale(CodiceAttività, 10, 1);
            ConfiguraCampoNonPosizionale(CodiceSede, 11, 1);
        }
    }

    /// <summary>
    /// Group 2 of the DA fields, one occurrence at position 2.
    /// </summary>
    public class CCU_2023_RecordD_Percettore : CGruppoCampiNonPosizionaliADE
    {
        public override int GetPosizionePrimaOccorrenza()
        {
            return 2;
        }
        public override int GetMassimoNumeroOccorrenze()
        {
            return 1;
        }
        public override string GetIdentificativo()
        {
            return "DA";
        }
        public CCampoStringa CFPercettore { get; set; } = new();
        public CCampoStringa CognomePercettore { get; set; } = new();
        public CCampoStringa NomePercettore { get; set; } = new();
        public CCampoStringa SessoPercettore { get; set; } = new();
        public CCampoData DataNascitaPercettore { get; set; } = new();
        public CCampoStringa ComuneNascitaPercettore { get; set; } = new();
        public CCampoStringa ProvinciaNascitaPercettore { get; set; } = new();
        public CCampoStringa CategorieParticolari { get; set; } = new();
        public CCampoIntero EventiEccezionali { get; set; } = new();
        public CCampoIntero CasiEsclusione { get; set; } = new();
        public CCampoIntero CodiceStatoEstero { get; set; } = new();
        public CCampoStringa IdentificativoFiscaleEstero { get; set; } = new();
        public CCampoStringa ResidenzaEstera { get; set; } = new();
        public CCampoStringa ViaNumeroCivico { get; set; } = new();
        public CCampoBool NonResidenti { get; set; } = new();
        public CCampoIntero CodiceStatoEstero1 { get; set; } = new();


        public CCU_2023_RecordD_Percettore()
        {
            // Field numbers run 1 to 11 and then 40 to 44; numbers 12 to 39 are not mapped in this
            // group.
            ConfiguraCampoNonPosizionale(CFPercettore, 1, 2);
            ConfiguraCampoNonPosizionale(CognomePercettore, 2, 2);
            ConfiguraCampoNonPosizionale(NomePercettore, 3, 2);
            ConfiguraCampoNonPosizionale(SessoPercettore, 4, 2);
            ConfiguraCampoNonPosizionale(DataNascitaPercettore, 5, 2);
            ConfiguraCampoNonPosizionale(ComuneNascitaPercettore, 6, 2);
            ConfiguraCampoNonPosizionale(ProvinciaNascitaPercettore, 7, 2);
            ConfiguraCampoNonPosizionale(CategorieParticolari, 8, 2);
            ConfiguraCampoNonPosizionale(EventiEccezionali, 9, 2);
            ConfiguraCampoNonPosizionale(CasiEsclusione, 10, 2);
            ConfiguraCampoNonPosizionale(CodiceStatoEstero, 11, 2);
            ConfiguraCampoNonPosizionale(IdentificativoFiscaleEstero, 40, 2);
            ConfiguraCampoNonPosizionale(ResidenzaEstera, 41, 2);
            ConfiguraCampoNonPosizionale(ViaNumeroCivico, 42, 2);
            ConfiguraCampoNonPosizionale(NonResidenti, 43, 2);
            ConfiguraCampoNonPosizionale(CodiceStatoEstero1, 44, 2);
        }

    }

    /// <summary>
    /// Group 3 of the DA fields, holding a date and a boolean at field numbers 1 and 2.
    /// </summary>
    public class CCU_2023_RecordD_Firma : CGruppoCampiNonPosizionaliADE
    {
        public override int GetPosizionePrimaOccorrenza()
        {
            return 3;
        }
        public override int GetMassimoNumeroOccorrenze()
        {
            return 1;
        }
        public override string GetIdentificativo()
        {
            return "DA";
        }
        public CCampoData DataFirmaSostitutoImposta { get; set; } = new();
        public CCampoBool Firma { get; set; } = new();

        public CCU_2023_RecordD_Firma()
        {
            ConfiguraCampoNonPosizionale(DataFirmaSostitutoImposta, 1, 3);
            // The second argument 3 matches GetPosizionePrimaOccorrenza of this group.
            ConfiguraCampoNonPosizionale(Firma, 2, 3);
        }
    }
}
