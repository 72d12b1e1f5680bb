/*
 * Defines the ST group header, identified by "ST". It has a single occurrence at position 1 and
 * holds the withholding-agent tax code and the exceptional-events field. The individual rows live
 * in Dati as C770_2024_ST_Dato.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;
using System.Collections.Generic;

namespace Fiscali.Forniture.Modello770.Anno2024
{
	public class C770_2024_ST : CGruppoCampiNonPosizionaliADE
	{
		public CCampoStringa CodiceFiscaleSostitutoImposta { get; set; } = new CCampoStringa();
		public CCampoIntero EventiEccezionali { get; set; } = new CCampoIntero();
		public List<C770_2024_ST_Dato> Dati { get; set; } = new List<C770_2024_ST_Dato>();

		public C770_2024_ST()
		{
			
		}

		public override string GetIdentificativo()
		{
			return "ST";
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

			// Fields are configured only in Inizializza, after the base call. The constructor is
			// empty, so a newly built instance has no configured fields until Inizializza runs.
			this.ConfiguraCampoNonPosizionale(this.CodiceFiscaleSostitutoImposta, 1, 1);
			this.ConfiguraCampoNonPosizionale(this.EventiEccezionali, 2, 1);
		}
	}
}
