/*
 * Header record A: sets type letter A and lays out four fixed-width fields after the inherited
 * header columns.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;
using StruttureTracciati.Struttura;

namespace Fiscali.Forniture.CU.Anno2023
{
	public class CCU_2023_A : CRecordADE_Testa
	{
		public CCampoStringa Filler1 { get; set; } = new();
		public CCampoStringa CampoUtente { get; set; } = new();
		public CCampoStringa Filler2 { get; set; } = new();
		public CCampoStringa SpazioRiservato { get; set; } = new();

		public CCU_2023_A()
		{
			TipoRecord.Valore = "A";
			// Columns 1 to 38 are not laid out here, and the fields run on without gaps:
			// 39+491=530, 530+100=630, 630+1068=1698, ending at 1897.
			ConfiguraCampoPosizionale(Filler1, 39, 491);
			ConfiguraCampoPosizionale(CampoUtente, 530, 100);
			ConfiguraCampoPosizionale(Filler2, 630, 1068);
			ConfiguraCampoPosizionale(SpazioRiservato, 1698, 200);
		}
	}
}
