/*
 * Describes the AC group of the 2025 RPF C record as non-positional fields, with one occurrence
 * starting at position 1. It holds the condominium's tax code and name, its cadastral data and its
 * cadastral filing data. Its supplier rows sit in Dati as CRPF_2025_AC_Dato items, which report
 * the same AC identifier. Fields are placed only when Inizializza runs, not at construction.
 */
using System.Collections.Generic;
using StruttureTracciati.Campi;

namespace Fiscali.Forniture.RPF.Anno2025
{
	public class CRPF_2025_AC : Fiscali.Forniture.Struttura.CGruppoCampiNonPosizionaliADE
	{
		public CCampoStringa CodiceFiscaleCondominio { get; set; } = new CCampoStringa();
		public CCampoStringa DenominazioneCondominio { get; set; } = new CCampoStringa();
		public CCampoStringa CodiceComune { get; set; } = new CCampoStringa();
		public CCampoStringa CasellaTU { get; set; } = new CCampoStringa();
		public CCampoStringa SezioneUrbana { get; set; } = new CCampoStringa();
		public CCampoStringa Foglio { get; set; } = new CCampoStringa();
		public CCampoStringa ParticellaNumeratore { get; set; } = new CCampoStringa();
		public CCampoStringa ParticellaDenominatore { get; set; } = new CCampoStringa();
		public CCampoStringa Subalterno { get; set; } = new CCampoStringa();
		public CCampoData DataDomandaAccatastamento { get; set; } = new CCampoData();
		public CCampoStringa NumeroDomandaAccatastamento { get; set; } = new CCampoStringa();
		public CCampoStringa ProvinciaUfficioAccatastamento { get; set; } = new CCampoStringa();

		/// <summary>
		/// Inizializza configures no field for these items, and each CRPF_2025_AC_Dato has its own
		/// Inizializza.
		/// </summary>
		public List<CRPF_2025_AC_Dato> Dati { get; set; } = new List<CRPF_2025_AC_Dato>();

		public override string GetIdentificativo() { return "AC"; }

		public override int GetMassimoNumeroOccorrenze() { return 1; }

		public override int GetPosizionePrimaOccorrenza() { return 1; }

		public override void Inizializza(int pIndice = 0)
		{
			base.Inizializza(pIndice);

			ConfiguraCampoNonPosizionale(CodiceFiscaleCondominio, 1, 1);
			ConfiguraCampoNonPosizionale(DenominazioneCondominio, 2, 1);
			ConfiguraCampoNonPosizionale(CodiceComune, 1, 2);
			ConfiguraCampoNonPosizionale(CasellaTU, 2, 2);
			// The pair (3, 2) is skipped, so no field here uses it.
			ConfiguraCampoNonPosizionale(SezioneUrbana, 4, 2);
			ConfiguraCampoNonPosizionale(Foglio, 5, 2);
			ConfiguraCampoNonPosizionale(ParticellaNumeratore, 6, 2);
			(ParticellaNumeratore.Struttura as Fiscali.Forniture.Struttura.CCampoNonPosizionaleADE).Colonna = "A06";
			ConfiguraCampoNonPosizionale(ParticellaDenominatore, 6, 2);
			(ParticellaDenominatore.Struttura as Fiscali.Forniture.Struttura.CCampoNonPosizionaleADE).Colonna = "B06";
			ConfiguraCampoNonPosizionale(Subalterno, 7, 2);
			ConfiguraCampoNonPosizionale(DataDomandaAccatastamento, 1, 3);
			ConfiguraCampoNonPosizionale(NumeroDomandaAccatastamento, 2, 3);
			ConfiguraCampoNonPosizionale(ProvinciaUfficioAccatastamento, 3, 3);
		}
	}
}
