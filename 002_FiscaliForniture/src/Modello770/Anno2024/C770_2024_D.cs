/*
 * Defines the D record of the 2024 supply. Its header fields are placed at fixed columns in the
 * constructor, and it also carries the SX and ST groups of non-positional fields. The header runs
 * without gaps: columns 1, 2–17, 18–25, 26–28, 29–53, 54–73 and 74–89. Filler1 closes the record
 * at column 1897, the same end column as the Z record.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.Modello770.Anno2024
{
	public class C770_2024_D : CRecordADE
	{
		public CCampoStringa TipoRecord { get; set; } = new CCampoStringa();
		public CCampoStringa CFSoggettoDichiarante { get; set; } = new CCampoStringa();
		public CCampoIntero ProgressivoModulo { get; set; } = new CCampoIntero();
		public CCampoStringa SpazioDisposizioneUtente { get; set; } = new CCampoStringa();
		public CCampoStringa Filler { get; set; } = new CCampoStringa();
		public CCampoStringa SpazioDisposizioneUtente_IdentificazioneDichiarazione { get; set; } = new CCampoStringa();
		public CCampoStringa IdentificativoProduttoreSoftware { get; set; } = new CCampoStringa();
		/// <summary>
		/// SX and ST get no column here. They are configured by their own Inizializza.
		/// </summary>
		public C770_2024_SX SX { get; set; } = new();
		public C770_2024_ST ST { get; set; } = new();
		public CCampoStringa Filler1 { get; set; } = new CCampoStringa();

		public C770_2024_D()
		{
			ConfiguraCampoPosizionale(this.TipoRecord, 1, 1);
			// The type letter is fixed at construction, so every new D record already holds "D".
			this.TipoRecord.Valore = "D";
			ConfiguraCampoPosizionale(this.CFSoggettoDichiarante, 2, 16);
			ConfiguraCampoPosizionale(this.ProgressivoModulo, 18, 8);
			ConfiguraCampoPosizionale(this.SpazioDisposizioneUtente, 26, 3);
			ConfiguraCampoPosizionale(this.Filler, 29, 25);
			ConfiguraCampoPosizionale(this.SpazioDisposizioneUtente_IdentificazioneDichiarazione, 54, 20);
			ConfiguraCampoPosizionale(this.IdentificativoProduttoreSoftware, 74, 16);
			ConfiguraCampoPosizionale(this.Filler1, 1890, 8);
		}

	}
}
