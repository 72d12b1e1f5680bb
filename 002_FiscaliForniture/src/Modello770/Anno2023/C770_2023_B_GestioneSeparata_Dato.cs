/*
 * Describes a repeatable group of fixed-position fields: a string of up to 16 characters followed
 * by six one-character boolean boxes, covering positions 1152 to 1173. GetMassimoNumeroOccorrenze
 * allows at most two occurrences of the group.
 */
using StruttureTracciati.Campi;
using StruttureTracciati.Campi.Struttura;

namespace Fiscali.Forniture.Modello770.Anno2023
{
    public class C770_2023_B_GestioneSeparata_Dato : CGruppoCampiPosizionali
    {
        public override int GetMassimoNumeroOccorrenze() => 2;

        public CCampoStringa AltroIncaricato { get; set; } = new();
        public CCampoBool CasellaSostituto { get; set; } = new();
        public CCampoBool CasellaDipendente { get; set; } = new();
        public CCampoBool CasellaAutonomo { get; set; } = new();
        public CCampoBool CasellaCapitali { get; set; } = new();
        public CCampoBool CasellaLocazioniBrevi { get; set; } = new();
        public CCampoBool CasellaAltreRitenute { get; set; } = new();

        public C770_2023_B_GestioneSeparata_Dato()
        {
            // AltroIncaricato spans 1152–1167 (1152 + 16 = 1168), so the first box starts right
            // after it, and each box takes the next single position up to 1173.
            ConfiguraCampoPosizionale(AltroIncaricato,1152, 16);
            ConfiguraCampoPosizionale(CasellaSostituto,1168, 1);
            ConfiguraCampoPosizionale(CasellaDipendente,1169, 1);
            ConfiguraCampoPosizionale(CasellaAutonomo, 1170, 1);
            ConfiguraCampoPosizionale(CasellaCapitali, 1171, 1);
            ConfiguraCampoPosizionale(CasellaLocazioniBrevi, 1172, 1);
            ConfiguraCampoPosizionale(CasellaAltreRitenute, 1173, 1);
        }
    }
}
