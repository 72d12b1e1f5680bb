/*
 * Describes the C record of the 2025 RPF supply. It has a positional header covering positions 1
 * to 89, then the AC group of non-positional fields, then a one-character filler at position 1897.
 */
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.RPF.Anno2025
{
	public class CRPF_2025_C : Fiscali.Forniture.Struttura.CRecordADE_SostitutoImposta
	{
		public CCampoStringa TipoRecord { get; set; } = new CCampoStringa();
		public CCampoStringa CFContribuente { get; set; } = new CCampoStringa();
		public CCampoIntero ProgressivoModulo { get; set; } = new CCampoIntero();
		public CCampoStringa SpazioDisposizioneUtente { get; set; } = new CCampoStringa();
		public CCampoStringa NumeroProtocollo { get; set; } = new CCampoStringa();
		public CCampoStringa SpazioDisposizioneUtente1 { get; set; } = new CCampoStringa();
		public CCampoStringa IdentificativoProduttoreSoftware { get; set; } = new CCampoStringa();

		public CRPF_2025_AC AC { get; set; } = new CRPF_2025_AC();

		public CCampoStringa Filler { get; set; } = new CCampoStringa();

		public CRPF_2025_C()
		{
			// Arguments are start and length, as in 2+16=18 and 18+8=26 up to 74+16=90. The fixed
			// type letter C is set right after its field is configured.
			ConfiguraCampoPosizionale(TipoRecord, 1, 1); TipoRecord.Valore = "C";
			ConfiguraCampoPosizionale(CFContribuente, 2, 16);
			ConfiguraCampoPosizionale(ProgressivoModulo, 18, 8);
			ConfiguraCampoPosizionale(SpazioDisposizioneUtente, 26, 3);
			ConfiguraCampoPosizionale(NumeroProtocollo, 29, 25);
			ConfiguraCampoPosizionale(SpazioDisposizioneUtente1, 54, 20);
			ConfiguraCampoPosizionale(IdentificativoProduttoreSoftware, 74, 16);
			// Ends at 1897, the same last position as the A record.
			ConfiguraCampoPosizionale(Filler, 1897, 1);
		}

	}
}
