/*
 * Intermediary counterpart of the taxpayer F24 file. It has the same extension, supply code and
 * tax year, but it claims exactly the headers that IsTestaIntermediario accepts and builds the
 * intermediary A and M classes. V and Z records use the same classes in both files.
 */
using Fiscali.Forniture.Struttura;
using PersonalizzazioneJson;
using StruttureTracciati;
using System.Linq;
using static StruttureTracciati.CRecord;

namespace Fiscali.Forniture.F24.Anno2025
{
    public class CF24_2025_Intermediario : CF24Base
    {
        public override string EstensioneFile { get => "f24"; }
        public override string GetCodiceFornitura() => "F24A0";
        public override int GetAnnoFiscale() => 2024;
        protected override bool IsTestaDellaFornitura(string pTesta) => IsTestaIntermediario(pTesta);
        public override CRecord DoIstanziaRecord(string pTipoRecord)
        {
            switch (pTipoRecord.ToLower())
            {
                case "a": return new CF24_2025_A_Intermediario();
                case "m": return new CF24_2025_M_Intermediario();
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
                // The last entry after the base call must be a CF24_2025_M_Intermediario. A
                // taxpayer M record there, or an empty list, makes this line throw.
                CF24_2025_M_Intermediario lM = (CF24_2025_M_Intermediario)(RecordTracciato.Last());
                pRecord.ContenutoIn = lM;
                lM.RecordV.Add(pRecord as CF24_2025_V);
            }
        }

        protected override CCondominioFiscali IstanziaCondominioFiscali(CRecordADE_SostitutoImposta pRecord)
        {
            // The record passed in must be an intermediary M record, or the cast throws.
            CF24_2025_M_Intermediario lRecordM = (CF24_2025_M_Intermediario)pRecord;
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
