/*
 * Describes one row of the ST group. It holds the period, withheld and paid amounts, interest, a
 * ravvedimento flag, notes, tax code and payment date. It shares the "ST" identifier with the
 * header but starts at position 2 and allows up to 12 occurrences. ToString gives a readable
 * summary.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;
using System;

namespace Fiscali.Forniture.Modello770.Anno2024
{
	public class C770_2024_ST_Dato : CGruppoCampiNonPosizionaliADE
	{
		public CCampoStringa PeriodoRiferimento { get; set; } = new CCampoStringa();
		public CCampoDecimale RitenutaOperata { get; set; } = new CCampoDecimale();
		public CCampoDecimale ImportoVersato { get; set; } = new CCampoDecimale();
		public CCampoDecimale Interessi { get; set; } = new CCampoDecimale();
		public CCampoBool Ravvedimento { get; set; } = new CCampoBool();
		public CCampoStringa Note { get; set; } = new CCampoStringa();
		public CCampoStringa CodiceTributo { get; set; } = new CCampoStringa();
		public CCampoData DataVersamento { get; set; } = new CCampoData();

		public C770_2024_ST_Dato()
		{
			
		}

		public override string GetIdentificativo()
		{
			return "ST";
		}

		public override int GetMassimoNumeroOccorrenze()
		{
			// At most 12 rows can be configured for one ST group.
			return 12;
		}

		public override int GetPosizionePrimaOccorrenza()
		{
			// Rows start at 2 because the ST header takes position 1.
			return 2;
		}

		public override void Inizializza(int pIndice = 0)
		{
			// Every field below is configured with 0 as its second argument. Rows are therefore
			// told apart only through the pIndice handled by the base Inizializza.
			base.Inizializza(pIndice);

			// The period is right-aligned and, like every non-positional field, padded with blanks.
			this.ConfiguraCampoNonPosizionale(this.PeriodoRiferimento, 1, 0);
			this.PeriodoRiferimento.Allineamento = StruttureTracciati.Campi.Campo_Allineamento.Destra;
			// The first arguments are not consecutive: 2 is followed by 7, and 11 by 14.
			this.ConfiguraCampoNonPosizionale(this.RitenutaOperata, 2, 0);
			this.ConfiguraCampoNonPosizionale(this.ImportoVersato, 7, 0);
			this.ConfiguraCampoNonPosizionale(this.Interessi, 8, 0);
			this.ConfiguraCampoNonPosizionale(this.Ravvedimento, 9, 0);
			this.ConfiguraCampoNonPosizionale(this.Note, 10, 0);
			this.ConfiguraCampoNonPosizionale(this.CodiceTributo, 11, 0);
			this.ConfiguraCampoNonPosizionale(this.DataVersamento, 14, 0);
		}

		public override string ToString()
		{
			string l_Stringa = "Periodo " + this.PeriodoRiferimento.Valore + ", Tributo " + this.CodiceTributo.Valore
				+ ", Ritenuta operata " + this.RitenutaOperata.Valore.ToString();
			// DateOnly.MinValue stands for "not paid". In that case only period, tax code and
			// withheld amount are printed, and the paid amount and date are left out.
			if (this.DataVersamento.Valore != DateOnly.MinValue)
				l_Stringa += ", Ritenuta versata " + this.ImportoVersato.Valore.ToString() + " il " + this.DataVersamento.Valore.ToString();
			return l_Stringa;
		}
	}
}
