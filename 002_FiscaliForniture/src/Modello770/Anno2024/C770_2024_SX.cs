/*
 * Defines the SX group, identified by "SX" with a single occurrence at position 1. It holds nine
 * decimal credit and compensation amounts, which are configured only when Inizializza runs, after
 * the base initialization.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.Modello770.Anno2024
{
	public class C770_2024_SX : CGruppoCampiNonPosizionaliADE
	{
		public CCampoDecimale CompensazioneCreditoConguaglio { get; set; } = new CCampoDecimale();
		public CCampoDecimale CompensazioneVersamentiAnnoPrecedenteEccesso { get; set; } = new CCampoDecimale();
		public CCampoDecimale CompensazCreditoF24 { get; set; } = new CCampoDecimale();
		public CCampoDecimale ComplessivoCreditoDueEserciziPrecedenti { get; set; } = new CCampoDecimale();
		public CCampoDecimale ComplessivoCreditoF24 { get; set; } = new CCampoDecimale();
		public CCampoDecimale ComplessivoCreditoPrecedente { get; set; } = new CCampoDecimale();
		public CCampoDecimale ComplessivoCreditoCompensaz { get; set; } = new CCampoDecimale();
		public CCampoDecimale ComplessivoCreditoRimborso { get; set; } = new CCampoDecimale();
		public CCampoDecimale CreditoDaRitenute { get; set; } = new CCampoDecimale();

		public C770_2024_SX()
		{
			
		}

		public override string GetIdentificativo()
		{
			return "SX";
		}

		public override int GetMassimoNumeroOccorrenze()
		{
			return 1;
		}

		public override int GetPosizionePrimaOccorrenza()
		{
			return 1;
		}

		public override void Inizializza(int pIndice = 0)
		{
			base.Inizializza(pIndice);

			// Each (first, second) argument pair is distinct, but first values repeat under
			// different second values. For example, 1 is used with 1 and with 4, and 2 is used
			// with 1, 4 and 33. Both arguments are therefore needed to tell fields apart, and a
			// duplicated pair would bind two properties to the same slot.
			this.ConfiguraCampoNonPosizionale(this.CompensazioneCreditoConguaglio, 1, 1);
			this.ConfiguraCampoNonPosizionale(this.CompensazioneVersamentiAnnoPrecedenteEccesso, 2, 1);
			this.ConfiguraCampoNonPosizionale(this.CompensazCreditoF24, 7, 1);
			this.ConfiguraCampoNonPosizionale(this.ComplessivoCreditoDueEserciziPrecedenti, 1, 4);
			this.ConfiguraCampoNonPosizionale(this.ComplessivoCreditoF24, 2, 4);
			this.ConfiguraCampoNonPosizionale(this.ComplessivoCreditoPrecedente, 4, 4);
			this.ConfiguraCampoNonPosizionale(this.ComplessivoCreditoCompensaz, 5, 4);
			this.ConfiguraCampoNonPosizionale(this.ComplessivoCreditoRimborso, 6, 4);
			// CreditoDaRitenute is the only field with 33 as its second argument.
			this.ConfiguraCampoNonPosizionale(this.CreditoDaRitenute, 2, 33);
		}
	}
}
