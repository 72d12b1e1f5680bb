/*
 * Validates one property-unit entry of an intervention and its beneficiaries, returning a list of
 * CEsito results. Valida reads the owning intervention's type, SuperBonus and payment amounts, so
 * it must receive the intervention that contains this unit, as CDatiInputCS_2025_Intervento.Valida
 * passes itself. Cadastral checks split on Subalterno: when it is filled, the land-register
 * references are required; when it is blank, the cadastral-application fields are required
 * instead. Each nominee's results are appended last.
 */
using Fiscali.Forniture.CS.Anno2025.DatiInput;
using StruttureTracciati.Classi.Esito;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fiscali.Forniture.CS.Anno2025.DatiInput
{
    /// <summary>
    /// Rappresenta il singolo Intervento su Unità Immobiliare
    /// </summary>
    public class CDatiInputCS_2025_UI
    {
        /// <summary>
        /// Backing field for DataDomandaAccatastamento; its default equals DateOnly.MinValue, which
        /// Valida treats as "not set".
        /// </summary>
        private DateOnly DataDomanda = default;

        /// <summary>
        /// Flag Unità Immobiliare
        /// </summary>
        public eCS_2025_FlagUnitàImmobiliare FlagUnitàImmobiliare { get; set; } = 0;
        /// <summary>
        /// Numero Unità Immobiliari
        /// </summary>
        public int NumeroUnitàImmobiliari { get; set; } = 0;
        /// <summary>
        /// Tipo Immobile
        /// </summary>
        public eCS_2025_TipoImmobile TipoImmobile { get; set; } = 0;
        /// <summary>
        /// Data Domanda Accatastamento
        /// </summary>
        public DateOnly DataDomandaAccatastamento { get => DataDomanda; set => DataDomanda = value; }
        /// <summary>
        /// Numero Domanda Accatastamento
        /// </summary>
        public string? NumeroDomandaAccatastamento { get; set; }
        /// <summary>
        /// Codice Provincia Agenzia
        /// </summary>
        public string? CodiceProvinciaAgenzia { get; set; }
        /// <summary>
        /// Codice Unità Immobiliare
        /// </summary>
        public string? CodiceUnitàImmobiliare { get; set; }
        /// <summary>
        /// Comune Catastale
        /// </summary>
        public string? ComuneCatastale { get; set; }
        /// <summary>
        /// Foglio
        /// </summary>
        public string? Foglio { get; set; }
        /// <summary>
        /// Numero Particella
        /// </summary>
        public string? NumeroParticella { get; set; }
        /// <summary>
        /// Estensione Particella
        /// </summary>
        public string? EstensioneParticella { get; set; }
        /// <summary>
        /// Subalterno
        /// </summary>
        public string? Subalterno { get; set; }

        /// <summary>
        /// Situazione Particolare
        /// </summary>
        public eCS_2025_SituazioneParticolare SituazioneParticolare { get; set; }

        /// <summary>
        /// Importo Spesa Unità Immobiliare
        /// </summary>
        public decimal ImportoSpesaUnitàImmobiliare { get; set; }

        /// <summary>
        /// Lista dei Nominativi dei Beneficiari degli interventi
        /// </summary>
        public List<CDatiInputCS_2025_Nominativo> Nominativi { get; set; } = new();
        


        /// <summary>
        /// Valida l'Intervento su UI
        /// </summary>
        /// <param name="pIntervento"></param>
        /// <returns></returns>
        public List<CEsito> Valida(CDatiInputCS_2025_Intervento pIntervento)
        {
            var o = new List<CEsito>();
            // Only non-residential units must declare exactly one unit; residential units pass
            // with any NumeroUnitàImmobiliari, including 0.
            if (FlagUnitàImmobiliare == eCS_2025_FlagUnitàImmobiliare.UnitàNonAbitativa)
            {
                if (NumeroUnitàImmobiliari !=1) o.Add(new("Numero Unità Immobiliari non coerente con Flag Unità Immobiliare", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }

            // A filled Subalterno selects the land-register path, where ComuneCatastale, Foglio
            // and NumeroParticella are each required and reported separately; EstensioneParticella
            // is not checked on either path.
            if (!string.IsNullOrWhiteSpace(Subalterno))
            {
                if (string.IsNullOrWhiteSpace(ComuneCatastale)) o.Add(new("Comune Catastale non valorizzato", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
                if (string.IsNullOrWhiteSpace(Foglio)) o.Add(new("Foglio non valorizzato", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
                if (string.IsNullOrWhiteSpace(NumeroParticella)) o.Add(new("NumeroParticella non valorizzato", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
                

            }
            else
            { 
                // With Subalterno blank the unit is identified by its cadastral application, so
                // date, number, province code and unit code are all required here.
                if (DataDomandaAccatastamento == DateOnly.MinValue) o.Add(new("Data Domanda Accatastamento non valorizzata", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
                if (string.IsNullOrWhiteSpace(NumeroDomandaAccatastamento))o.Add(new("Numero Domanda Accatastamento non valorizzato", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
                if (string.IsNullOrWhiteSpace(CodiceProvinciaAgenzia)) o.Add(new("Codice Provincia Agenzia non valorizzato", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
                // The code must be all digits and greater than 0. A value over int.MaxValue is
                // reported as not correct.
                if (Common.Estensioni.CEstensioniString.ContieneSoloNumeri(CodiceUnitàImmobiliare) && int.TryParse(CodiceUnitàImmobiliare, out int wCodiceUnità))
                {
                    if (wCodiceUnità<=0) o.Add(new("Se presente il Codice Unità Immobiliare dev'essere maggiore di 0.", StruttureTracciati.Classi.Esito.TipoEsito.Errore)); 
                }
                else o.Add(new("Codice Unità Immobiliare non corretto", StruttureTracciati.Classi.Esito.TipoEsito.Errore));        
                    

            }
            // For credit-eligible types listed in InterventiCredito, only No or
            // Si_SenzaCessioneSconto are accepted, so Si_ConCessioneSconto yields an error; other
            // types skip this check.
            bool isCredito = CDatiInputCS_2025_Intervento.InterventiCredito.Contains(pIntervento.Tipo);
            if (isCredito) if ((SituazioneParticolare != eCS_2025_SituazioneParticolare.No) && (SituazioneParticolare!=eCS_2025_SituazioneParticolare.Si_SenzaCessioneSconto)) o.Add(new("Situazione Particolare non coerente con il Tipo Intervento", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            // The unit expense must be positive only with Si_SenzaCessioneSconto and exactly 0
            // otherwise; for example, situation No with amount 100 is an error, and
            // Si_SenzaCessioneSconto with 0 is also an error.
            if (SituazioneParticolare == eCS_2025_SituazioneParticolare.Si_SenzaCessioneSconto)
            {
                if (ImportoSpesaUnitàImmobiliare <= 0) o.Add(new("Importo Spesa UI non coerente con la Situazione Particolare", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }else
            {
                if (ImportoSpesaUnitàImmobiliare != 0) o.Add(new("Importo Spesa UI non coerente con la Situazione Particolare", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }

            // Error only when all four conditions hold: SuperBonus not SI_110, situation not
            // Si_ConCessioneSconto, and both intervention amounts 0. For example, SI_70 with
            // situation No and amounts 0 and 0 fails, while the same data with SI_110 passes.
            // Because it reads intervention fields, the same error is added once for every unit of
            // that intervention.
            if ((pIntervento.SuperBonus != eCS_2025_Superbonus.SI_110) && (SituazioneParticolare != eCS_2025_SituazioneParticolare.Si_ConCessioneSconto) && (pIntervento.ImportoBonifico== 0) && (pIntervento.ImportoAltreModalità==0)) o.Add(new("Importi per l'intervento non possono essere 0 se non vi è SuperBonus al 110% e Cessione Credito.", StruttureTracciati.Classi.Esito.TipoEsito.Errore));

            // Nominees are validated against the intervention rather than this unit, so their
            // credit-flag check depends on pIntervento.Tipo.
            foreach(var n in Nominativi)  o.AddRange(n.Valida(pIntervento));
            return o;
        }
    }
}
