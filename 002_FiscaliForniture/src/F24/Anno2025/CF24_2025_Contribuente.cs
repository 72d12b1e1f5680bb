/*
 * Defines how a taxpayer's own F24 file is read. It decides which header lines it claims, which
 * class each record type letter becomes, and how V records are attached to the M record they
 * follow. The header test is the exact negation of IsTestaIntermediario, so this class and the
 * intermediary one never both claim the same header. An imported M record can then be turned into
 * a CCondominioFiscali by the last override.
 */
using Fiscali.Forniture.Struttura;
using PersonalizzazioneJson;
using StruttureTracciati;
using System.Linq;
using static StruttureTracciati.CRecord;

namespace Fiscali.Forniture.F24.Anno2025
{
    public class CF24_2025_Contribuente : CF24Base
    {
        public override string EstensioneFile { get => "f24"; }
        public override string GetCodiceFornitura() => "F24A0";
        public override int GetAnnoFiscale() => 2024;
        protected override bool IsTestaDellaFornitura(string pTesta) => !IsTestaIntermediario(pTesta);
        public override CRecord DoIstanziaRecord(string pTipoRecord)
        {
            // ToLower makes the letter case-insensitive, so A and a both yield the A record. An
            // unknown letter returns null, and a null argument throws NullReferenceException at
            // ToLower.
            switch (pTipoRecord.ToLower())
            {
                case "a": return new CF24_2025_A_Contribuente();
                case "m": return new CF24_2025_M_Contribuente();
                case "v": return new CF24_2025_V();
                case "z": return new CF24_2025_Z();
                default: return null;
            }
        }

        public override void GestisciRecordImportato(CRecord pRecord)
        {
            base.GestisciRecordImportato(pRecord);

            if (pRecord is CF24_2025_V)
            {
                // Takes the last entry of RecordTracciato after the base call, so V lines must
                // come after their M line. If that entry is not this file's M record, the cast
                // throws InvalidCastException, and an empty list makes Last throw. ContenutoIn
                // gives the V record a link back to its M.
                CF24_2025_M_Contribuente lM = (CF24_2025_M_Contribuente)(RecordTracciato.Last());
                pRecord.ContenutoIn = lM;
                lM.RecordV.Add(pRecord as CF24_2025_V);
            }
        }

        /// <summary>
        /// The base passes the record to describe; it must be an M record of this file kind or the
        /// cast throws. CAP is written on five digits, so a leading zero is kept.
        /// </summary>
        protected override CCondominioFiscali IstanziaCondominioFiscali(CRecordADE_SostitutoImposta pRecord)
        {
            CF24_2025_M_Contribuente lRecordM = (CF24_2025_M_Contribuente)pRecord;
            return new CCondominioFiscali()
            {
                CodiceFiscale = lRecordM.CFContribuente.Valore,
                Comune = lRecordM.ComuneResidenzaContribuente.Valore,
                Provincia = lRecordM.ProvinciaResidenzaContribuente.Valore,
                CAP = lRecordM.CapResidenzaContribuente.Valore.ToString("D5"),
                Indirizzo = lRecordM.IndirizzoResidenzaContribuente.Valore,
                Denominazione = lRecordM.Denominazione.Valore
            };
        }
    }
}
