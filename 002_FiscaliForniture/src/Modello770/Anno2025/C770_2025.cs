/*
 * Defines the 770 supply with code 77025 and maps each imported record letter to its record class.
 * While importing, each D record is linked to the B record last held in RecordTracciato, so D
 * records must follow their B. B records also supply the condominium data built by
 * IstanziaCondominioFiscali.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati;
using System.Linq;

namespace Fiscali.Forniture.Modello770.Anno2025
{
	public class C770_2025 : C770Base
	{
		public override string EstensioneFile { get { return GetCodiceFornitura(); } }

		public override string GetCodiceFornitura() { return "77025"; }

		public override int GetAnnoFiscale() { return 2024; }

		public override CRecord DoIstanziaRecord(string pTipoRecord)
		{
			// Letters are compared in lower case, and anything other than a, b, d or z returns
			// null.
			string l_TipoRecord = pTipoRecord.ToLower();
			if (l_TipoRecord.ToLower() == "a") return new C770_2025_A();
			if (l_TipoRecord.ToLower() == "b") return new C770_2025_B();
			if (l_TipoRecord.ToLower() == "d") return new C770_2025_D();
			if (l_TipoRecord.ToLower() == "z") return new C770_2025_Z();
			return null;
		}

		public override void GestisciRecordImportato(CRecord pRecord)
		{
			base.GestisciRecordImportato(pRecord);

			if (pRecord is C770_2025_D)
			{
				// Throws if RecordTracciato is empty or its last entry is not a B record.
				C770_2025_B l_UltimoB = (C770_2025_B)RecordTracciato.Last();
				pRecord.ContenutoIn = l_UltimoB;
				l_UltimoB.RecordD.Add(pRecord as C770_2025_D);
			}
		}

		protected override CCondominioFiscali IstanziaCondominioFiscali(CRecordADE_SostitutoImposta pRecord)
		{
			C770_2025_B l_Record = (C770_2025_B)pRecord;
			CCondominioFiscali l_Condominio = new CCondominioFiscali()
			{
				CodiceFiscale = l_Record.CFSoggettoDichiarante.Valore,
				Denominazione = l_Record.Denominazione.Valore,
				CodiceFiscaleAmministratore = l_Record.CFRappresentante.Valore,
				CognomeNomeAmministratore = l_Record.CognomeRappresentante.Valore + " " + l_Record.NomeRappresentante.Valore
			};
			return l_Condominio;
		}
	}
}
