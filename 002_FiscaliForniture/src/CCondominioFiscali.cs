/*
 * Plain holder for one condominium found in a supply file, with its identity, address,
 * minimum-condominium flag and administrator. The RPF 2025 supply fills only the tax code, the
 * name and the administrator's tax code.
 */
namespace Fiscali.Forniture
{
    public class CCondominioFiscali   
    {
        public string CodiceFiscale { get; set; }
        public bool? IsCondominioMinimo { get; set; }
        public string CodiceCatastale { get; set; }
        public string Denominazione { get; set; }
        public string Comune { get; set; }
        public string Provincia { get; set; }
        public string CAP { get; set; }
        public string Indirizzo { get; set; }
        public string CodiceFiscaleAmministratore { get; set; }
        public string CognomeNomeAmministratore { get; set; }


    }
}
