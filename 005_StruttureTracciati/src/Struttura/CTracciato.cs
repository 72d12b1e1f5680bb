/*
 * Base for file layouts: subclasses supply reading, writing and the extension. `SalvaFile` writes
 * the `Scrivi` output as UTF-8 into a folder. The `Importa` extension runs input validation,
 * layout validation, processing and final validation in that order, returning early on error.
 */
using Common.GestioneErrori;
using Common.Validatori;
using StruttureTracciati.Classi;
using System;
using System.IO;

namespace StruttureTracciati.Struttura
{
    public abstract class CTracciato
    {
        public abstract void Leggi(string pTestoTracciato);
        public abstract string Scrivi();
        public abstract string EstensioneFile { get; }
        /// <summary>
        /// Reports failures instead of throwing: a missing name, a missing folder, empty output or
        /// a write error is caught and returned as an error result built from the exception. For
        /// example, folder "C:\out", name "dati" and extension "csv" give "C:\out\dati.csv".
        /// </summary>
        public CEsitoBase SalvaFile(string pNomeFile, string pPercorsoFile="")
        {
            CEsitoBase esito = new CEsitoBase(EsitoOperazione.OK, "Salvataggio file");
            try
            {
                if (String.IsNullOrEmpty(pNomeFile))
                    throw new ArgumentException("Il nome del file non è valido.", nameof(pNomeFile));
                // An empty folder falls back to the process's current directory.
                if (String.IsNullOrEmpty(pPercorsoFile)) 
                    pPercorsoFile = Directory.GetCurrentDirectory();
                if (!Directory.Exists(pPercorsoFile))
                    throw new InvalidOperationException("Il percorso specificato per il file è inesistente ("+pPercorsoFile+").");
                string dati = this.Scrivi();
                // An empty `Scrivi` result is treated as an error, so no empty file is created.
                if (String.IsNullOrEmpty(dati))
                    throw new InvalidOperationException("Nessun dato da scrivere nel file.");

                // Scrivi i dati nel file
                File.WriteAllText(pPercorsoFile + "\\" + pNomeFile + "." + EstensioneFile, dati, System.Text.Encoding.UTF8);
                esito.Descrizione = "File " + pNomeFile +" salvato correttamente.";

            }
            catch (Exception ex)
            {
                esito= new CEsitoBase(ex);
            }
            return esito;
        }
    
        public virtual void Stampa() { }
    }

    public static class CTracciatoEstensioni
    {
        public static CEsitoBase Importa<TTracciato, TDatiInput>(this TTracciato pTracciato,
            TDatiInput pDatiInput)

        where TTracciato : ITracciatoImportabile<TDatiInput>
        where TDatiInput : CDatiInputBase, new()
        {
            CEsitoBase esito = new CEsitoBase(EsitoOperazione.OK, "");
            CEsitoBase esitoParziale;

            esitoParziale = pDatiInput.Valida();
            esito.AggiungiEsito(ref esitoParziale, true, -1);
            esitoParziale = pTracciato.ValidaDatiInput(pDatiInput);
            esito.AggiungiEsito(ref esitoParziale, true, -1);
            // Both validations run before this check, so their outcomes are collected together;
            // processing starts only if neither reported an error.
            if (esito.IsErrore) 
                return esito;
            esitoParziale = pTracciato.ElaboraDatiInput(pDatiInput);
            esito.AggiungiEsito(ref esitoParziale, true, -1);
            if (esito.IsErrore) 
                return esito;
            // The final validation is merged without an early return, since nothing follows it.
            esitoParziale = pTracciato.ValidaDatiElaborati();
            esito.AggiungiEsito(ref esitoParziale, true, -1);

            return esito;
        
        }
    }
}
