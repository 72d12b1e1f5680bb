using System.Collections.Immutable;
using System.ComponentModel;

namespace Fiscali.Forniture.CS.Anno2026
{
    /// <summary>
    /// Indica la tipologia dell&apos;intervento o degli interventi che danno diritto alla detrazione.
    /// </summary>
    public enum eTipoIntervento_CS_2026
    {
        /// <summary>
        /// Intervento di isolamento termico delle superfici opache verticali, orizzontali e inclinate che interessano l'involucro dell'edificio con un'incidenza superiore al 25% (unità abitativa)
        /// </summary>
        [Description("Intervento di isolamento termico delle superfici opache verticali, orizzontali e inclinate che interessano l'involucro dell'edificio con un'incidenza superiore al 25%")]
        IsolamentoTermico = 1,

        /// <summary>
        /// Sostituzione impianti di climatizzazione invernale con impianti dotati di generatori di calore alimentati da biomasse combustibili oppure con sistemi ibridi (unità abitativa).
        /// </summary>
        SostituzClimatizzazInvernale = 2,

        /// <summary>
        /// Interventi di riqualificazione energetica di parti comuni degli edifici condominiali o che interessino tutte le unità immobiliari di proprietà di un medesimo soggetto (possessore o detentore) (unità abitativa e unità non abitativa)
        /// </summary>
        RiqualificazEnergetica = 3,

        /// <summary>
        /// Interventi su strutture opache verticali e orizzontali e finestre comprensive di infissi delimitanti il volume riscaldato verso l’esterno o vani non riscaldati nei quali vengono inseriti elementi di protezione solare (persiane e schermature, screen solari e cassonetti);
        /// NON comprensive di sostituzione di infissi. (unità abitativa)
        /// </summary>
        InterventoSuInvolucro_NoInfissi = 4,

        /// <summary>
        /// Interventi su strutture opache verticali e orizzontali e finestre comprensive di infissi delimitanti il volume riscaldato verso l’esterno o vani non riscaldati nei quali vengono inseriti elementi di protezione solare (persiane e schermature, screen solari e cassonetti);
        /// comprensive di sostituzione di infissi. (unità abitativa)
        /// </summary>
        InterventoSuInvolucro_SiInfissi = 5,

        /// <summary>
        /// Sostituzione degli impianti di climatizzazione invernale con impianti dotati di caldaie (unità abitativa).
        /// </summary>
        SostituzClimatizzazInvernale_Caldaie = 6,

        /// <summary>
        /// Sostituzioneimpianti di climatizzazione invernale con impianti dotati di caldaie con sistemi di termoregolazione delle temperature nei singoli ambienti - unità abitativa.
        /// </summary>
        SostituzClimatizzazInvernale_Caldaie_Termoregolaz = 7,

        /// <summary>
        /// Installazione di pannelli solari (unità abitativa)
        /// </summary>
        PannelliSolari = 8,

        /// <summary>
        /// Installazione di schermature solari (unità abitativa)
        /// </summary>
        SchermatureSolari = 9,

        /// <summary>
        /// Sostituzione impianti di climatizzazione invernale con impianti dotati di generatori di calore alimentati da biomasse combustibili oppure con sistemi ibridi. (unità abitativa)
        /// </summary>
        ClimatizzazInvernale_Biomasse = 10,

        /// <summary>
        /// Sostituzione microcogeneratori (unità abitativa)
        /// </summary>
        SostituzMicrocogeneraz = 11,

        /// <summary>
        /// Installazione dei sistemi di building automation (edifici di unità non abitativa e parti comuni esterne di edificio di unità non abitativa)
        /// </summary>
        SistemiMultimediaRemoti = 12,

        /// <summary>
        /// Interventi di messa in sicurezza statica sismica (unità abitativa) in zona sismica 1,2,3
        /// </summary>
        InterventoAntisismico_Zone123 = 13,

        /// <summary>
        /// Interventi di messa in sicurezza statica sismica (unità abitativa) riducendo il rischio di almeno una classe sismica
        /// </summary>
        InterventoAntisismico_RiduzioneUnaClasse = 14,

        /// <summary>
        /// Interventi di messa in sicurezza statica sismica (unità abitativa) riducendo il rischio di almeno due classi sismiche
        /// </summary>
        InterventoAntisismico_RiduzioneDueClassi = 15,

        /// <summary>
        /// Installazione di pannelli solari fotovoltaici e di sistemi di accumulo integrati (unità abitativa)
        /// **********************************************************************************
        /// E' il caso in cui vengano installati sia pannelli fotovoltaici che accumuli integrati
        /// **********************************************************************************
        /// </summary>
        EfficientamentoEnergetico = 16,

        /// <summary>
        /// Recupero o restauro della facciata esterna degli edifici esistenti e interventi di sola ristrutturazione edilizia su parti strutturali (unità abitativa)
        /// </summary>
        ManutenzioneERistrutturazioneEdilizia = 17,

        /// <summary>
        /// Installazione di pannelli solari fotovoltaici che non accedono al meccanismo dello scambio sul posto e delle eventuali forme di autoconsumo o di configurazioni di autoconsumo (unità abitativa)
        /// </summary>
        PannelliSolari_ReteElettrica = 19,

        /// <summary>
        /// Installazione di sistemi di accumulo che non accedono al meccanismo dello scambio sul posto e delle eventuali forme di autoconsumo o di configurazioni di autoconsumo (unità abitativa)
        /// </summary>
        PannelliSolari_SistemiAccumulo = 20,

        /// <summary>
        /// Installazione di infrastrutture di ricarica dei veicoli elettrici (unità abitativa e unità non abitativa)
        /// </summary>
        SistemiRicarica_EV = 21,

        /// <summary>
        /// Efficientamento energetico condominiale: Isolamento involucro (unità abitativa); 
        /// Il caso di “Efficientamento energetico condominiale: Isolamento involucro” è l‘intervento di isolamento termico delle superfici opache verticali,
        /// orizzontali e inclinate che interessano l’involucro dell’edificio finalizzato al miglioramento termico, con un’incidenza superiore al 25 per cento della superficie disperdente lorda.
        /// L’isolamento deve raggiungere almeno un valore di trasmittanza termica U aggiornata in base alla zona climatica della Regione o Provincia autonoma di riferimento.
        /// </summary>
        EfficientamentoEnergetico_Isolamento = 22,

        /// <summary>
        /// Efficientamento energetico condominiale: Miglioramento prestazione energetica dell’edificio (unità abitativa)
        /// **********************************************************************************
        /// E' il caso che comprende i seguenti interventi: a) la trasformazione di un immobile in edificio a energia quasi zero (tali interventi devono essere conformi alla definizione di edificio a energia quasi zero di cui al decreto del Ministro dello sviluppo economico del 26 giugno 2015);
        /// b) la riduzione del fabbisogno di energia primaria [PEXP,nren) e della trasmittanza termica U delle strutture edilizie costituenti l’involucro, per adeguarsi ai valori requisiti tecnici previsti D.M.Svil.Ec. 26 giugno 2015.
        /// Non rientra tra gli interventi previsti dal caso di “Miglioramento prestazione energetica dell’edificio” l’installazione di sistemi di accumulo integrati, anche abbinata a quella di impianti fotovoltaici.
        /// **********************************************************************************
        /// </summary>
        EfficientamentoEnergetico_Miglioramento = 23,

        /// <summary>
        /// Interventi di messa in sicurezza statica sismica (unità abitativa) mediante interventi di riqualificazione energetica riducendo il rischio di almeno una classe sismica
        /// </summary>
        InterventoAntisismico_RiqualificazEnergetica_RiduzioneUnaClasse = 24,

        /// <summary>
        /// Interventi di messa in sicurezza statica sismica (unità abitativa) mediante interventi di riqualificazione energetica riducendo il rischio di almeno due classi sismiche
        /// </summary>
        InterventoAntisismico_RiqualificazEnergetica_RiduzioneDueClassi = 25,

        /// <summary>
        /// Interventi finalizzati alla rimozione di barriere architettoniche (unità abitativa)
        /// </summary>
        RimozBarriereArchitettoniche = 28,

        /// <summary>
        /// Mobili e grandi elettrodomestici finalizzati all’arredo di fabbricati oggetto di interventi di ristrutturazione edilizia (unità abitativa)
        /// </summary>
        ArredoRistrutturaz = 29,

        /// <summary>
        /// Realizzazione di coperture a verde, dei giardini pensili e degli impianti di irrigazione e ogni tipologia di impianti di climatizzazione (unità abitativa)
        /// </summary>
        BonusVerde = 30,

        /// <summary>
        /// Recupero e restauro delle superfici esterne degli edifici classificati come “beni culturali” o assoggettati alle misure di tutela ai sensi della parte II del decreto legislativo 22 gennaio 2004, n. 42 o inseriti negli appositi elenchi regionali (unità abitativa).
        /// Per detto caso, il legislatore ha ricondotto in unica voce ogni ulteriore intervento finalizzato al recupero e restauro delle superfici esterne dell’edificio.
        /// </summary>
        RecuperoPatrimonioEdilizio = 31,

        /// <summary>
        /// Interventi finalizzati al superamento e all’eliminazione delle barriere architettoniche in edifici già esistenti eseguibili tramite opere provvisionali per il ripristino temporaneo dell’agibilità dei luoghi (unità abitativa)
        /// </summary>
        SuperamentoBarriereArchitettoniche = 32,

        /// <summary>
        /// Interventi di sostituzione del gruppo elettrogeno di emergenza effettuati da esercenti impianti di distribuzione di carburanti (unità non abitativa)
        /// </summary>
        SostituzioneDelGruppoElettrogenoDiEmergenza = 33,
    }
}
