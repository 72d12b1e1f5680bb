/*
 * Forwards each static member to the CApp held in Common.Globale.App at the moment of the call, so
 * replacing that instance redirects every later call here.
 */
using Common.Istanza;

namespace Common.Istanza.Globale
{
    /// <summary>
    /// Accesso statico all'istanza dell'applicazione (<see cref="global::Common.Globale.App"/>)
    /// </summary>
    public static class App
    {
        private static CApp Corrente => global::Common.Globale.App;

        public static string FORMATO_DATAIT => Corrente.FORMATO_DATAIT;
        public static string GetCartellaPrincipale => Corrente.GetCartellaPrincipale;
        public static CErrori Errori => Corrente.Errori;

        public static void StopIfDebugging() => Corrente.StopIfDebugging();
    }
}
