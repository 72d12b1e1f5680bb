/*
 * Describes the A header record of the 2025 770 supply, fixes its type to A, and lays out its
 * positional fields from position 39 on.
 */
using StruttureTracciati;
using StruttureTracciati.Campi;
using StruttureTracciati.Struttura;
using Fiscali.Forniture.Struttura;

namespace Fiscali.Forniture.Modello770.Anno2025
{
	public class C770_2025_A : CRecordADE_Testa
	{
		public CCampoStringa Filler1 { get; set; } = new CCampoStringa();
		public CCampoIntero ProgressivoInvio { get; set; } = new CCampoIntero();
		public CCampoIntero NumeroTotaleInvii { get; set; } = new CCampoIntero();
		public CCampoStringa CampoUtente { get; set; } = new CCampoStringa();
		public CCampoStringa Filler2 { get; set; } = new CCampoStringa();
		public CCampoStringa SpazioRiservato { get; set; } = new CCampoStringa();

		public C770_2025_A()
		{
			TipoRecord.Valore = "A";

			// Arguments are start and length: each start is the previous start plus length, as in
			// 39+483=522, so the last field ends at 1698+200-1=1897.
			ConfiguraCampoPosizionale(Filler1, 39, 483);
			ConfiguraCampoPosizionale(ProgressivoInvio, 522, 4);
			ConfiguraCampoPosizionale(NumeroTotaleInvii, 526, 4);
			ConfiguraCampoPosizionale(CampoUtente, 530, 100);
			ConfiguraCampoPosizionale(Filler2, 630, 1068);
			ConfiguraCampoPosizionale(SpazioRiservato, 1698, 200);
		}
	}
}
