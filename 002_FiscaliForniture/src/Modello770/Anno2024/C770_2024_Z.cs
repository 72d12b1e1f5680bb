using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.Modello770.Anno2024
{
	public class C770_2024_Z : CRecordADE_Coda
	{
		public CCampoStringa Filler2 { get; set; } = new CCampoStringa();
		public CCampoIntero NumeroRecordB { get; set; } = new CCampoIntero();
		public CCampoIntero NumeroRecordD { get; set; } = new CCampoIntero();
		public CCampoIntero NumeroRecordE { get; set; } = new CCampoIntero();
		public CCampoIntero NumeroRecordI { get; set; } = new CCampoIntero();
		public CCampoIntero NumeroRecordJ { get; set; } = new CCampoIntero();
		public CCampoStringa Filler { get; set; } = new CCampoStringa();

		public C770_2024_Z()
		{
			// TipoRecord comes from CRecordADE_Coda and is not configured here; only its value is
			// set.
			this.TipoRecord.Valore = "Z";
			this.ConfiguraCampoPosizionale(this.Filler2, 2, 14);
			// The counters run 16–24, 25–33, 34–42, 43–51 and 52–60. The filler then covers 61 +
			// 1837 − 1, ending at column 1897.
			this.ConfiguraCampoPosizionale(this.NumeroRecordB, 16, 9);
			this.ConfiguraCampoPosizionale(this.NumeroRecordD, 25, 9);
			this.ConfiguraCampoPosizionale(this.NumeroRecordE, 34, 9);
			this.ConfiguraCampoPosizionale(this.NumeroRecordI, 43, 9);
			this.ConfiguraCampoPosizionale(this.NumeroRecordJ, 52, 9);
			this.ConfiguraCampoPosizionale(this.Filler, 61, 1837);
		}
	}
}
