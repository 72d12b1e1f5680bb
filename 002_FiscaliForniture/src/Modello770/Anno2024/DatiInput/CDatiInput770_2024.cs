/*
 * Holds the input for the 2024 supply, with reference year 2023. It carries the supplier and
 * transmission settings and the list of declaring condominiums. Valida adds a supplier tax-code
 * check and a progressive-versus-total check to the base validation, collecting every result into
 * one outcome.
 */
using Common.Validatori;
using Fiscali.Forniture.Struttura;
using PersonalizzazioneJson;
using System;
using System.Collections.Generic;

namespace Fiscali.Forniture.Modello770.Anno2024.DatiInput
{
	public class CDatiInput770_2024 : CDatiInputADE
	{
		public override int AnnoRiferimento => 2023;
		public bool IncludiCFSocietà { get; set; }
		public DateOnly DataImpegnoInvioTelematico { get; set; }
		public string CodiceFiscaleSoggettoFornitore { get; set; }
		public int ProgressivoInvioTelematico { get; set; }
		public int NumeroTotaleInvii { get; set; }
		public bool InvioAvvisoTelematico { get; set; }
		public bool Ricezione_Avviso_Telematico { get; set; }
		public bool FirmaIntermediario { get; set; }
		/// <summary>
		/// Condomini dichiaranti, ciascuno con le sue ritenute.
		/// </summary>
		public List<CDatiInput770_2024_Condominio> Condomini { get; set; } = new List<CDatiInput770_2024_Condominio>();

		public override CEsitoBase Valida()
		{
			CEsitoBase l_Base = base.Valida();
			l_Base.AggiungiEsito(CDatiInputADE.ValidaCodiceFiscale(this.CodiceFiscaleSoggettoFornitore,true,false));
			// A progressive greater than the total is rejected. For example, progressive 3 with
			// total 2 is refused, while 2 of 2, or both left at 0, passes.
			if(this.ProgressivoInvioTelematico > this.NumeroTotaleInvii)
			{
				l_Base.AggiungiEsito(new CEsitoBase(Common.GestioneErrori.EsitoOperazione.Annullato,"Il progressivo di invio telematico non può essere maggiore del numero totale di invii"));
			}
			return l_Base;
		}

		public void CompletaCondominio(CDatiInput770_2024_Condominio pCondominio, string pNaturaGiuridica)
		{
			// Sets only NaturaGiuridica on the given condominium and overwrites any earlier value.
			pCondominio.NaturaGiuridica = pNaturaGiuridica;
		}
	}
}
