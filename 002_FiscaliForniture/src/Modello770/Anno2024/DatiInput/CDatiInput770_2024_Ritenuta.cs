/*
 * Describes one withholding as input. The period is given as separate month and year, and there is
 * a tax code, withheld, paid and interest amounts, and a payment date. DateOnly.MinValue means the
 * payment has not been made.
 */
using System;

namespace Fiscali.Forniture.Modello770.Anno2024.DatiInput
{
	public class CDatiInput770_2024_Ritenuta
	{
		public int MeseRiferimento { get; set; }
		public int AnnoRiferimento { get; set; }
		public string CodiceTributo { get; set; }
		public DateOnly DataVersamento { get; set; } = DateOnly.MinValue;
		public decimal ImportoOperato { get; set; }
		public decimal ImportoVersato { get; set; }
		public decimal Interessi { get; set; }
		public override string ToString()
		{
			// Month and year are joined without padding. Month 1 of 2023 gives "Periodo 12023",
			// and month 10 gives "Periodo 102023".
			string l_Stringa = "Periodo " + this.MeseRiferimento.ToString() + this.AnnoRiferimento.ToString() + ", Tributo " + this.CodiceTributo
				+ ", Ritenuta operata " + this.ImportoOperato.ToString();
			if (this.DataVersamento != DateOnly.MinValue)
				l_Stringa += ", Ritenuta versata " + this.ImportoVersato.ToString() + " il " + this.DataVersamento.ToString();
			return l_Stringa;
		}
	}
}
