using StruttureTracciati.Classi.Esito;
using System;
using System.Collections.Generic;

namespace Fiscali.Forniture
{
    /// <summary>
    /// Classe che estende con i dati dell'amministratore di tipo PersonaFisica
    /// </summary>
    public class CDatiInput_Amministratore_PersonaFisica
    {
        /// <summary>
        /// Nome Persona Fisica Amministratore
        /// </summary>
        public string? Nome { get; set; }
        /// <summary>
        /// Cognome Persona Fisica Amministratore
        /// </summary>
        public string? Cognome { get; set; }
        /// <summary>
        /// Sesso Persona Fisica Ammiistratore
        /// </summary>
        public string? Sesso { get; set; }
        /// <summary>
        /// Data Nascita Persona Fisica Amministratore
        /// </summary>
        public DateOnly? DataNascita { get; set; }
        /// <summary>
        /// Luogo Nascita Persona Fisica Amministratore
        /// </summary>
        public string? LuogoNascita { get; set; }
        /// <summary>
        /// Provincia Nascita Persona Fisica Amministratore
        /// </summary>
        public string? ProvinciaNascita { get; set; }

        /// <summary>
        /// Valida i dati dell'Amministratore Persona Fisica
        /// </summary>
        /// <param name="pEsiti">Lista in cui aggiungere i messaggi di Esito</param>
        /// <returns></returns>
        public bool ValidaAmministratore(List<CEsito> pEsiti)
        {
            // Every field is checked even after a failure, so one call reports all the missing
            // fields. The return value is true only when none is missing.
            bool o = true;
            if (string.IsNullOrWhiteSpace(Nome))
            {
                o = false;
                pEsiti.Add(new("Nome Amministratore non valorizzato", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }
            if (string.IsNullOrWhiteSpace(Cognome))
            {
                o = false;
                pEsiti.Add(new("Cognome Amministratore non valorizzato", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }
            if (string.IsNullOrWhiteSpace(Sesso))
            {
                o = false;
                pEsiti.Add(new("Sesso Amministratore non valorizzato", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }
            // DataNascita is not checked here, so a missing birth date does not make the result
            // false.
            if (string.IsNullOrWhiteSpace(LuogoNascita))
            {
                o = false;
                pEsiti.Add(new("Luogo di nascita Amministratore non valorizzato", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }
            if (string.IsNullOrWhiteSpace(ProvinciaNascita))
            {
                o = false;
                pEsiti.Add(new("Provincia di nascita Amministratore non valorizzata", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }
            return o;
        }
    }
    /// <summary>
    /// Classe che estende con i dati dell'amministratore di tipo PersonaGiuridica
    /// </summary>
    public class CDatiInput_Amministratore_PersonaGiuridica
    {
        /// <summary>
        /// Denominazione Amministratore
        /// </summary>
        public string? Denominazione { get; set; }

        /// <summary>
        /// Comune Domicilio Fiscale Amministratore
        /// </summary>
        public string? ComuneDomicilioFiscale { get; set; }
        /// <summary>
        /// Provincia Domicilio Fiscale Amministratore
        /// </summary>
        public string? ProvinciaDomicilioFiscale { get; set; }

        /// <summary>
        /// Valida i dati dell'Amministratore Persona Giuridica
        /// </summary>
        /// <param name="pEsiti">Lista in cui aggiungere i messaggi di Esito</param>
        /// <returns></returns>
        public bool ValidaAmministratore(List<CEsito> pEsiti)
        {
            // Every field is checked even after a failure, and each gap adds a separate Errore
            // to pEsiti.
            bool o = true;
            if (string.IsNullOrWhiteSpace(Denominazione))
            {
                o = false;
                pEsiti.Add(new("Denominazione Amministratore non valorizzata", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }
            if (string.IsNullOrWhiteSpace(ComuneDomicilioFiscale))
            {
                o = false;
                pEsiti.Add(new("Comune di domicilio fiscale Amministratore non valorizzato", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }
            if (string.IsNullOrWhiteSpace(ProvinciaDomicilioFiscale))
            {
                o = false;
                pEsiti.Add(new("Provincia di domicilio fiscale Amministratore non valorizzata", StruttureTracciati.Classi.Esito.TipoEsito.Errore));
            }
            return o;
        }
    }
}
