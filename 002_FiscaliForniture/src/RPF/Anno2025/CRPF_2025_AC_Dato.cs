/*
 * Describes one supplier row of the AC group, with tax code, personal data, birth place, total
 * purchase amount and foreign state code. Up to 6 rows are allowed. They start at position 4, past
 * the values 1 to 3 that CRPF_2025_AC passes as its third argument.
 */
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.RPF.Anno2025
{
	public class CRPF_2025_AC_Dato : Fiscali.Forniture.Struttura.CGruppoCampiNonPosizionaliADE
	{
		public CCampoStringa CodiceFiscaleFornitore { get; set; } = new CCampoStringa();
		public CCampoStringa CognomeODenominazione { get; set; } = new CCampoStringa();
		public CCampoStringa Nome { get; set; } = new CCampoStringa();
		public CCampoStringa Sesso { get; set; } = new CCampoStringa();
		public CCampoData DataNascita { get; set; } = new CCampoData();
		public CCampoStringa ComuneNascita { get; set; } = new CCampoStringa();
		public CCampoStringa ProvinciaNascita { get; set; } = new CCampoStringa();
		public CCampoDecimale ImportoComplessivoAcquisto { get; set; } = new CCampoDecimale();
		public CCampoStringa CodiceStatoEstero { get; set; } = new CCampoStringa();

		public override string GetIdentificativo() { return "AC"; }

		public override int GetMassimoNumeroOccorrenze() { return 6; }

		public override int GetPosizionePrimaOccorrenza() { return 4; }

		public override void Inizializza(int pIndice = 0)
		{
			// The occurrence index goes to the base class before any field is configured.
			base.Inizializza(pIndice);

			// Every field passes 0 as the third argument, unlike the fixed 1 to 3 in CRPF_2025_AC,
			// and the second argument runs from 1 to 9 in field order.
			ConfiguraCampoNonPosizionale(CodiceFiscaleFornitore, 1, 0);
			ConfiguraCampoNonPosizionale(CognomeODenominazione, 2, 0);
			ConfiguraCampoNonPosizionale(Nome, 3, 0);
			ConfiguraCampoNonPosizionale(Sesso, 4, 0);
			ConfiguraCampoNonPosizionale(DataNascita, 5, 0);
			ConfiguraCampoNonPosizionale(ComuneNascita, 6, 0);
			ConfiguraCampoNonPosizionale(ProvinciaNascita, 7, 0);
			ConfiguraCampoNonPosizionale(ImportoComplessivoAcquisto, 8, 0);
			// The amount is emitted in whole euros, with no decimals and no separator.
			ImportoComplessivoAcquisto.SeparatoreDecimali = "";
			ImportoComplessivoAcquisto.NumeroDecimali = 0;
			ConfiguraCampoNonPosizionale(CodiceStatoEstero, 9, 0);
		}
	}
}
