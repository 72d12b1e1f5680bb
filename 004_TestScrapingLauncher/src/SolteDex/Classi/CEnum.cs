/*
 * Enumerations whose members carry display texts in Description attributes, except
 * TipoFatturazioneEnum, which has none. Explicit numbers fix each value whatever the member order.
 * The in-between values, such as 151 and 191 to 193, place new members next to related ones
 * without shifting the others.
 */
using System.ComponentModel;
using System.Data.OleDb;

namespace SolteDex.Classi;

/// <summary>
/// Operations on offer. The zero default member, nonDefinito, is described as "Annulla", so an
/// unset value displays that text.
/// </summary>
public enum OperazioniDisponibiliEnum
{
    [Description("Annulla")]
    nonDefinito = 0,

    [Description("Fatture e corrispettivi elettronici")]
    downloadFattureElettroniche = 10,

    [Description("Soggetti fiscali")]
    attivazioneSoggettiFiscali = 20,

    [Description("Tributi")]
    downloadTributiF24 = 30,

    [Description("Attivazione deleghe")]
    attivazioneDeleghe = 40,

    [Description("Certificati al/all'")]
    certificazioniAU = 50,

    [Description("Documento Unico Regolarita' Contributiva (DURC)")]
    verificaDurc = 60,

    [Description("Copy H/24 del futuro")]
    h24 = 70,

    [Description("D.U.V.R.I.")]
    duvri = 80,

    [Description("Privacy")]
    privacy = 90,

    [Description("Segnalazione errori")]
    segnalaErrore = 100,

    [Description("Video chia0amata")]
    vmeet = 110,

    [Description("Presenze")]
    rilevatorePresenze = 120,

    [Description("Modello CU/2022")]
    invioTelematicoCU = 130,

    [Description("Modello 770S e 770/S.Ord.")]
    invioTelematico770 = 140,

    [Description("Dichiarazione lavori straordinari")]
    invioFileLavoriStraordinari = 150,

    [Description("Invio telematico 770/CU/CS")]
    invioFileTelematici_770_CU_CS = 151,

    [Description("Calcolo IMU")]
    cedFiscale = 160,

    [Description("Modello A56")]
    invioModelloA56 = 170,

    [Description("Postalizzazione documenti di controllo")]
    postalizzazione = 180,

    [Description("Verifica visure catastali")]
    verificaCatasto = 190,

    [Description("Verifiche Catasto Geco")]
    verificheCatastoGeco = 191,

    [Description("Importa file da CLPC")]
    importaDatiDaCLPC = 192,

    [Description("Importa file da MrDoc")]
    importaDatiDaMrDoc = 193,

    [Description("Ced")]
    ced = 200,

    [Description("Pec")]
    pec = 210,

    [Description("Durc da Inail")]
    durcDaInail = 220,

    [Description("Verifica")]
    associaSDIVerifica = 300,

    [Description("Associa")]
    associaSDIAssocia = 310,

    [Description("File770ToCsv")]
    file770toCsv = 320,

    [Description("Cambio password")]
    cambiaPassword = 330,

    [Description("Attivazione servizi - richiesta")]
    inviaRichiestaAttivazioneServizi = 340,

    [Description("BpiOlPoste")]
    downloadBPIOLPoste = 350
}

/// <summary>
/// No explicit numbers: the members take 0, 1 and 2 by position, so reordering them changes their
/// values.
/// </summary>
public enum CEsitoVerificaLicenzaEnum
{
    [Description("Non presente")]
    nonPresente,

    [Description("Presente")]
    presente,

    [Description("Presente ma Password errata")]
    presenteMaPasswordErrata
}

/// <summary>
/// tuttoOK has the implicit value 0, and the other members start at 20. scaduto and
/// scadutoInTolleranza share the text "Scaduto", so the text alone cannot tell them apart.
/// </summary>
public enum StatoScadenzaServizioEnum
{
    [Description("Tutto ok")]
    tuttoOK,

    [Description("Non attivo")]
    nonAttivo = 20,

    [Description("Sospeso")]
    sospeso = 30,

    [Description("Scaduto")]
    scaduto = 40,

    [Description("Scaduto")]
    scadutoInTolleranza = 50,

    [Description("In scadenza")]
    inScadenza = 60
}

/// <summary>
/// Zero means no mode chosen, which is the value an unset field holds.
/// </summary>
public enum CModalitaLancioOperazioneEnum
{
    [Description("Non definita")]
    NonDefinita = 0,

    [Description("Asincrona")]
    Asincrona = 10,

    [Description("Sincrona")]
    Sincrona = 20
}

/// <summary>
/// Values run from 0 to 7, with 3 unused.
/// </summary>
public enum CRivenditoreEnum
{
    [Description("Non definito")]
    NonDefinito = 0,

    [Description("DALRINIX Service")]
    DALRINIXService = 1,

    [Description("DorriRa")]
    DorriRa = 2,

    [Description("DALRINIX Lab")]
    DALRINIXLab = 4,

    [Description("MBIT")]
    MBIT = 5,

    [Description("BPM")]
    BPM = 6,

    [Description("Serena Srl")]
    Serena = 7
}

/// <summary>
/// Same layout as the other enums, zero by default and steps of ten, but without display texts.
/// </summary>
public enum TipoFatturazioneEnum
{
    nonDefinito = 0,
    fatturaAlloStudio = 10,
    fatturaAlCondominio = 20
}
