/*
 * Tags every 770 supply built on this class with the Mod770 supply type.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati;

namespace Fiscali.Forniture.Modello770
{
	public abstract class C770Base : CFornituraADE
	{
		public override TipoFornituraADE GetTipoFornitura() { return TipoFornituraADE.Mod770; }
	}
}
