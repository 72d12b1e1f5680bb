using System.Collections.Generic;

namespace Fiscali.Forniture.CS.Anno2025.DatiInput
{
    /// <summary>
    /// Rappresenta il Condominio da compilare
    /// </summary>
    public class CDatiInputCS_2025_Condominio : CDatiInput_Condominio
    {


        /// <summary>
        /// Tipo Invio
        /// </summary>
        public FornituraADE_TipoInvio TipoInvio { get; set; }
        /// <summary>
        /// Protocollo Telematico
        /// </summary>
        public string? ProtocolloTelematico { get; set; }

        /// <summary>
        /// Tipologia Soggetto Obbligato
        /// </summary>
        public eCS_2025_TipologiaSoggettoObbligato TipologiaSoggettoObbligato { get; set; }
        /// <summary>
        /// Codice Fiscale del Soggetto Obbligato Invio
        /// </summary>
        public string? CodiceFiscaleSoggettoObbligatoInvio { get; set; }

        /// <summary>
        /// Dati dell'Amministratore Persona Fisica, mutuamente escludente coi Dati dell'Amministratore Persona Giuridica
        /// </summary>
        public CDatiInput_Amministratore_PersonaFisica? Amministratore_PersonaFisica { get; set; }
        /// <summary>
        /// Dati dell'Amministratore Persona Giuridica, mutuamente escludente coi Dati dell'Amministratore Persona fisica
        /// </summary>
        public CDatiInput_Amministratore_PersonaGiuridica? Amministratore_Giuridica { get; set; }

        /// <summary>
        /// Flag Condominio Minimo
        /// </summary>
        public eCS_2025_FlagCondominioMinimo FlagCondominioMinimo { get; set; }
        /// <summary>
        /// Progressivo del Condomino Minimo se richiesto
        /// </summary>
        public int ProgressivoCondominioMinimo { get; set; }

        /// <summary>
        /// Codice Catastale del Condominio
        /// </summary>
        public string? CodiceCatastaleCondominio { get; set; }


        /// <summary>
        /// Lista degli interventi da comunicare
        /// </summary>
        public List<CDatiInputCS_2025_Intervento> Interventi { get; set; } = new();



        /// <summary>
        /// Valida i dati del Condomini richiesti
        /// </summary>
        /// <param name="pDatiInput"></param>
        /// <returns></returns>
        public override List<StruttureTracciati.Classi.Esito.CEsito> Valida(CDatiInput pDatiInput)
        {
            var o = new List<StruttureTracciati.Classi.Esito.CEsito>();
            // For Sostituzione and Annullamento a protocol made only of digits is required. For
            // Nuova it must be empty or blank.
            if (TipoInvio != FornituraADE_TipoInvio.Nuova)
            {
                if (Common.Estensioni.CEstensioniString.ContieneSoloNumeri(ProtocolloTelematico) == false) o.Add(new("Protocollo Telematico non corretto", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(ProtocolloTelematico)) o.Add(new("Il Protocollo Telematico dev'essere impostato a spazio se Comunicazione Ordinaria", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }

            // Both flags are true, so a missing value and an 11-character VAT number are both
            // errors here.
            o.Add(CDatiInput.ValidaCodiceFiscale(CodiceFiscaleSoggettoObbligatoInvio, true, true));


            // Devono essere mutuamente escludenti
            bool SoggettoPF = Amministratore_PersonaFisica?.ValidaAmministratore(o)??false;
            // Both validations always run and write their errors into o. A side that is present
            // but incomplete counts as missing, so the "non valorizzato" error can follow the
            // field errors.
            bool SoggettoPG = Amministratore_Giuridica?.ValidaAmministratore(o)??false;


            // With the non-short-circuit &, both values are always read. The error is raised only
            // when both sides are present and complete.
            if ((!SoggettoPF) && (!SoggettoPG)) o.Add(new("Amministratore non valorizzato", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            if (SoggettoPF &SoggettoPG) o.Add(new("Amministratore valorizzato sia come Persona Fisica che come Persona Giuridica", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            // Normale needs an Amministratore type, a mandatory building code and a progressive
            // equal to 0. Minimo makes the code optional and needs a progressive greater than 0.
            if (FlagCondominioMinimo == eCS_2025_FlagCondominioMinimo.Normale)
            {
                if(TipologiaSoggettoObbligato != eCS_2025_TipologiaSoggettoObbligato.Amministratore) o.Add(new("Tipologia Soggetto Obbligato non coerente col Flag Condominio Minimo", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
                o.Add(CDatiInput.ValidaCodiceFiscale(CodiceFiscale, true,true));
                if (ProgressivoCondominioMinimo != 0) o.Add(new("Progressivo Condominio Minimo non coerente col Flag Condominio Minimo", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }
            else
            {
                o.Add(CDatiInput.ValidaCodiceFiscale(CodiceFiscale, false,true));
                if (!(ProgressivoCondominioMinimo>0)) o.Add(new("Progressivo Condominio Minimo non coerente col Flag Condominio Minimo", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }

            if (string.IsNullOrWhiteSpace(CodiceCatastaleCondominio)) o.Add(new("Codice Catastale Condominio non valorizzato", StruttureTracciati.Classi.Esito.TipoEsito.Errore));

            // When suppliers file their own returns, the obligated party's code must match the
            // supplier code exactly; the string comparison is case-sensitive.
            if (pDatiInput.TipoFornitore == FornituraADE_TipoFornitore.SoggettoChePresentaLeProprieDichiarazioni)
            {
                if (CodiceFiscaleSoggettoObbligatoInvio != pDatiInput.CodiceFiscaleFornitore) o.Add(new("Se il Fornitore è lo stesso soggetto obbligato, i codici fiscali devono essere gli stessi.", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }

            // Each works entry is checked with this building as context; an empty Interventi list
            // adds nothing.
            foreach(var i in Interventi) o.AddRange(i.Valida(this));

            return o;
        }
    }
}
