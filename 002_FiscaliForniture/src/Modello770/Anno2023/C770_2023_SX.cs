/*
 * Describes the SX section of the 2023 770 supply as a single non-positional group, with one
 * occurrence at position 1, made only of decimal amounts. Inizializza runs the base initialization
 * with the given index, then binds each of the fifteen properties to a pair of numbers. The second
 * number sorts the fields into five sets (1, 4, 32, 33, 34), and the first number picks a field
 * within its set.
 */
using Fiscali.Forniture.Struttura;
using StruttureTracciati.Campi;


namespace Fiscali.Forniture.Modello770.Anno2023
{
    public class C770_2023_SX : CGruppoCampiNonPosizionaliADE
    {

        public override string GetIdentificativo() => "SX";
 
        public override int GetMassimoNumeroOccorrenze() => 1;

        public override int GetPosizionePrimaOccorrenza() => 1;

        public CCampoDecimale CompensazioneCreditoConguaglio { get; set; } = new();
        public CCampoDecimale CompensazioneVersamentiAnnoPrecedenteEccesso { get; set; } = new();
        public CCampoDecimale CompensazCreditoF24 { get; set; } = new();
        public CCampoDecimale ComplessivoCreditoDueEserciziPrecedenti { get; set; } = new();
        public CCampoDecimale ComplessivoCreditoF24 { get; set; } = new();
        public CCampoDecimale CreditoDaDI { get; set; } = new();
        public CCampoDecimale ComplessivoCreditoPrecedente { get; set; } = new();
        public CCampoDecimale ComplessivoCreditoCompensaz { get; set; } = new();
        public CCampoDecimale ComplessivoCreditoRimborso { get; set; } = new();
        public CCampoDecimale CreditoRitenuteDipendenteConsolidato { get; set; } = new();
        public CCampoDecimale CreditoRitenuteDipendente { get; set; } = new();
        public CCampoDecimale CreditoRitenuteAutonomoConsolidato { get; set; } = new();
        public CCampoDecimale CreditoRitenuteAutonomo { get; set; } = new();
        public CCampoDecimale CreditoRitenuteCapitaleConsolidato { get; set; } = new();
        public CCampoDecimale CreditoRitenuteCapitale { get; set; } = new();

        public override void Inizializza(int pIndice = 0)
        {
            base.Inizializza(pIndice);
            // The set with second number 1 uses only the first numbers 1, 2 and 6; numbers 3 to 5
            // are given to no field here.
            ConfiguraCampoNonPosizionale(CompensazioneCreditoConguaglio, 1, 1);
            ConfiguraCampoNonPosizionale(CompensazioneVersamentiAnnoPrecedenteEccesso, 2, 1);
            ConfiguraCampoNonPosizionale(CompensazCreditoF24, 6, 1);
            // The set with second number 4 uses every first number from 1 to 6, in the order the
            // properties are declared.
            ConfiguraCampoNonPosizionale(ComplessivoCreditoDueEserciziPrecedenti, 1, 4);
            ConfiguraCampoNonPosizionale(ComplessivoCreditoF24, 2, 4);
            ConfiguraCampoNonPosizionale(CreditoDaDI, 3, 4);
            ConfiguraCampoNonPosizionale(ComplessivoCreditoPrecedente, 4, 4);
            ConfiguraCampoNonPosizionale(ComplessivoCreditoCompensaz, 5, 4);
            ConfiguraCampoNonPosizionale(ComplessivoCreditoRimborso, 6, 4);
            // Sets 32, 33 and 34 each pair two amounts, for the Dipendente, Autonomo and Capitale
            // amounts respectively. First number 1 is the Consolidato variant and 2 is the plain
            // one.
            ConfiguraCampoNonPosizionale(CreditoRitenuteDipendenteConsolidato, 1, 32);
            ConfiguraCampoNonPosizionale(CreditoRitenuteDipendente, 2, 32);
            ConfiguraCampoNonPosizionale(CreditoRitenuteAutonomoConsolidato, 1, 33);
            ConfiguraCampoNonPosizionale(CreditoRitenuteAutonomo, 2, 33);
            ConfiguraCampoNonPosizionale(CreditoRitenuteCapitaleConsolidato, 1, 34);
            ConfiguraCampoNonPosizionale(CreditoRitenuteCapitale, 2, 34);
        }
    }
}
