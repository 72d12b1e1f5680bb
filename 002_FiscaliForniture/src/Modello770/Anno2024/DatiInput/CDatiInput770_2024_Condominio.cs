/*
 * Holds one declaring condominium with its withholdings and identity data. Valida starts from an
 * OK outcome with an empty message and adds an Annullato result for each rule broken. It never
 * stops early, so a single call reports every failure together.
 */
using Common.GestioneErrori;
using Common.Validatori;
using Fiscali.Forniture.Struttura;
using Common.Estensioni;
using System;
using System.Collections.Generic;

namespace Fiscali.Forniture.Modello770.Anno2024.DatiInput
{
	public class CDatiInput770_2024_Condominio
	{
		public List<CDatiInput770_2024_Ritenuta> Ritenute { get; set; } = new List<CDatiInput770_2024_Ritenuta>();
		public string CodiceFiscaleSoggettoDichiarante { get; set; }
		public string CodiceFiscaleProduttoreSoftware { get; set; }
		public int ProtocolloDichiarazione_IDInvio { get; set; }
		public int ProtocolloDichiarazione_Progressivo { get; set; }
		public bool DichiarazioneCorrettiva { get; set; }
		public bool DichiarazioneIntegrativa { get; set; }
		public string Cognome { get; set; }
		public string Denominazione { get; set; }
		public string Nome { get; set; }
		public string ComuneNascita { get; set; }
		public string ProvinciaNascita { get; set; }
		public DateOnly? DataNascita { get; set; }
		public string Sesso { get; set; }
		public int EventiEccezionali { get; set; }
		public string CodiceAttività { get; set; }
		public string TelefonoFax { get; set; }
		public string NaturaGiuridica { get; set; }
		public CEsitoBase Valida(CDatiInputADE pDatiInput)
		{
			CEsitoBase l_Esito = new CEsitoBase(EsitoOperazione.OK, "");
			l_Esito.AggiungiEsito(CDatiInputADE.ValidaCodiceFiscale(this.CodiceFiscaleSoggettoDichiarante, true, false));
			l_Esito.AggiungiEsito(CDatiInputADE.ValidaCodiceFiscale(this.CodiceFiscaleProduttoreSoftware, true, false));
			// The two protocol parts must be both zero or both non-zero. With IDInvio 0 and
			// Progressivo 5, this message is added.
			if(this.ProtocolloDichiarazione_IDInvio == 0 && this.ProtocolloDichiarazione_Progressivo != 0)
			{
				l_Esito.AggiungiEsito(new CEsitoBase(EsitoOperazione.Annullato,
					"Il campo IDInvio del ProtocolloDichiarazione deve essere valorizzato se il campo Progressivo è valorizzato."));
			}
			if(this.ProtocolloDichiarazione_IDInvio != 0)
			{
				// With IDInvio 7 and Progressivo 0, this message is added instead.
				if (this.ProtocolloDichiarazione_Progressivo == 0)
				{
					l_Esito.AggiungiEsito(new CEsitoBase(EsitoOperazione.Annullato,
						"Il campo Progressivo del ProtocolloDichiarazione deve essere valorizzato se il campo IDInvio è valorizzato."));
				}
			}
			// A corrective or supplementary declaration needs a protocol. Both parts at 0 fail
			// here, while a half-filled protocol has already failed above.
			if ((this.DichiarazioneCorrettiva || this.DichiarazioneIntegrativa) && this.ProtocolloDichiarazione_IDInvio == 0 && this.ProtocolloDichiarazione_Progressivo == 0)
			{
				l_Esito.AggiungiEsito(new CEsitoBase(EsitoOperazione.Annullato,
					"Il ProtocolloDichiarazione deve essere valorizzato se la Dichiarazione è correttiva o integrativa."));
			}
			// The two flags exclude each other. With both true and no protocol, this check and the
			// one above both add an error.
			if (this.DichiarazioneCorrettiva && this.DichiarazioneIntegrativa)
			{
				l_Esito.AggiungiEsito(new CEsitoBase(EsitoOperazione.Annullato,
					"La Dichiarazione non può essere sia correttiva che integrativa."));
			}
			// Only the case where both are filled is rejected; leaving both empty passes this
			// check.
			if (!string.IsNullOrEmpty(this.Cognome) && !string.IsNullOrEmpty(this.Denominazione))
			{
				l_Esito.AggiungiEsito(new CEsitoBase(EsitoOperazione.Annullato,
					"Il campo Cognome e il campo Denominazione non possono essere valorizzati entrambi."));
			}
			// Only 1 or 99 is accepted. The int default of 0 fails, so the field must always be
			// set.
			if(this.EventiEccezionali != 1 && this.EventiEccezionali != 99)
			{
				l_Esito.AggiungiEsito(new CEsitoBase(EsitoOperazione.Annullato,
					"Il campo EventiEccezionali deve essere valorizzato con 1 o 99."));
			}
			// A value for which the ContieneSoloNumeri extension returns false adds an Annullato
			// result.
			if (!this.TelefonoFax.ContieneSoloNumeri())
			{
				l_Esito.AggiungiEsito(new CEsitoBase(EsitoOperazione.Annullato,
					"Il campo Telefono/Fax deve contenere solo numeri."));
			}
			return l_Esito;
		}
	}
}
