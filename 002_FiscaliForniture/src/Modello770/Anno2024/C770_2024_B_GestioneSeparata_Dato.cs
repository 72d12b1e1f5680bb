/*
 * Defines a group of positional fields: a 16-character string followed by six one-character
 * boolean boxes. The group can repeat at most twice.
 */
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;

namespace Fiscali.Forniture.Modello770.Anno2024
{
	public class C770_2024_B_GestioneSeparata_Dato : CGruppoCampiPosizionali
	{
		public CCampoStringa AltroIncaricato { get; set; } = new CCampoStringa();
		public CCampoBool CasellaSostituto { get; set; } = new CCampoBool();
		public CCampoBool CasellaDipendente { get; set; } = new CCampoBool();
		public CCampoBool CasellaAutonomo { get; set; } = new CCampoBool();
		public CCampoBool CasellaCapitali { get; set; } = new CCampoBool();
		public CCampoBool CasellaLocazioniBrevi { get; set; } = new CCampoBool();
		public CCampoBool CasellaAltreRitenute { get; set; } = new CCampoBool();

		public C770_2024_B_GestioneSeparata_Dato()
		{
			// The string spans columns 1152–1167, since 1152 + 16 = 1168. The six boxes then fill
			// columns 1168 to 1173 with no gap.
			ConfiguraCampoPosizionale(this.AltroIncaricato, 1152, 16);
			ConfiguraCampoPosizionale(this.CasellaSostituto, 1168, 1);
			ConfiguraCampoPosizionale(this.CasellaDipendente, 1169, 1);
			ConfiguraCampoPosizionale(this.CasellaAutonomo, 1170, 1);
			ConfiguraCampoPosizionale(this.CasellaCapitali, 1171, 1);
			ConfiguraCampoPosizionale(this.CasellaLocazioniBrevi, 1172, 1);
			ConfiguraCampoPosizionale(this.CasellaAltreRitenute, 1173, 1);
		}

		public override int GetMassimoNumeroOccorrenze() => 2;
	}
}
