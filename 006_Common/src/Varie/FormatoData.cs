/*
 * Lists date display formats: a default, plus short and long Italian and US forms. The Italian
 * forms are illustrated as dd/MM/yyyy and a spelled-out weekday and month.
 */
#region Using
using Common.GestioneErrori;
using Common.Interfacce;
using Common.Istat;
using Common.Esterni;
using Common.Risposte;
using Common.Debug;
using Color = System.Drawing.Color;
#endregion


namespace Common.Varie
{
    // Formato data
    public enum FormatoData
    {
        Default = 0,

        // dd/MM/yyyy
        DataIT_Corto = 1,
        // lunedì 4 maggio 2023
        DataIT_Lungo = 2,
        DataUS_Corto = 3,
        DataUS_Lungo = 4
    }
}
