/*
 * Callback shapes for passing on a chosen place's province, postal code and identifying codes.
 */
namespace TestScrapingLauncher.Controlli
{
    public delegate void ComuneCallback(string provincia, string cap, string codiceComune);

    public delegate void ComuneCallback_NEW(string pProvincia, string pCap, string pNomeComune, string pCodiceCatastale);
}
