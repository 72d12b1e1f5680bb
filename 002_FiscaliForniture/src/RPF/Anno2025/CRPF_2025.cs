using Fiscali.Forniture.RPF.DatiInput;
using StruttureTracciati;
using StruttureTracciati.Classi;
using System;

namespace Fiscali.Forniture.RPF.Anno2025
{
    /// <summary>
    /// Gestione Fornitura RPF Anno 2025
    /// </summary>
    public class CRPF_2025 : CRPFBase
    {
        #region Funzioni attive

        /// <inheritdoc/>
        public override string EstensioneFile { get => "rpf"; }

        /// <inheritdoc/>
        public override string GetCodiceFornitura() => "RPF25";

        /// <inheritdoc/>
        public override int GetAnnoFiscale() => 2024;
        #endregion

        #region Funzione Virtuali

        /// <inheritdoc/>
        public override CRecord DoIstanziaRecord(string pTipoRecord)
        {
            // Matching ignores case; any type other than "c" gives null.
            string sTipo = pTipoRecord.ToLower();
            if (sTipo.ToLower() == "c") return new CRPF_2025_C();
            else return null;
        }

        /// <inheritdoc/>
        public override void GestisciRecordImportato(CRecord pRecord)
        {
            // Only C records are kept; unlike the base class, header and trailer records are
            // dropped.
            if (pRecord is CRPF_2025_C) RecordTracciato.Add(pRecord);
        }

        /// <inheritdoc/>
        protected override CCondominioFiscali IstanziaCondominioFiscali(Struttura.CRecordADE_SostitutoImposta pRecord)
        {
            // The condominium comes from the AC group; the taxpayer filing the return is its
            // administrator.
            CRPF_2025_C oRecord = (CRPF_2025_C)pRecord;

            return new CCondominioFiscali
            {
                CodiceFiscale = oRecord.AC.CodiceFiscaleCondominio.Valore,
                Denominazione = oRecord.AC.DenominazioneCondominio.Valore,
                CodiceFiscaleAmministratore = oRecord.CFContribuente.Valore,
            };
        }

        #endregion

        #region Funzioni private

        /// <summary>
        /// Arrotonda verso l'intero più vicino solo i decimali a 5 (12,50 = 13; 12,49=12)
        /// </summary>
        private int ArrotondaImporto(decimal pValore) => (int)Math.Round(pValore, 0, MidpointRounding.AwayFromZero); 
        #endregion
    }
}
