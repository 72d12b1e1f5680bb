using System.Globalization;
using System.Text;

namespace PersonalizzazioneJson;

public static class CStringExtension
{
    /// <summary>
    /// Accepts 0 to 999999.99 with at most two decimals. For example, 1234.5 gives "MILLE
    /// DUECENTOTRENTAQUATTRO/50", with the cents written as digits after the slash.
    /// </summary>
    public static string ImportoToLettere(decimal pImporto)
    {
        if (pImporto < 0 || pImporto > 999999.99m)
            throw new ArgumentOutOfRangeException(nameof(pImporto), "Il valore dev'essere compreso tra 0 e 999999.99");

        var parteIntera = (int)Math.Truncate(pImporto);
        var parteFrazionaria = pImporto - parteIntera;

        // Userà la "G" giusta con precisione a 29 cifre significative
        var strParteFrazionaria = parteFrazionaria.ToString("G29", CultureInfo.InvariantCulture);

        // Individua la posizione del '.', se esiste
        var dotIndex = strParteFrazionaria.IndexOf('.');
        int nDecimali;
        // -1 per escludere il carattere '.' dal conteggio
        nDecimali = strParteFrazionaria.Length - dotIndex - 1;

        // Se il numero di decimali supera 2, lanciamo un'eccezione
        if (nDecimali > 2)
            throw new ArgumentOutOfRangeException(nameof(pImporto), "Massimo due decimali ammessi");

        var result = IntToLettere(parteIntera) ?? "";

        if (parteFrazionaria > 0)
            result += "/" + ((int)(parteFrazionaria * 100)).ToString("00");

        return result;
    }

    /// <summary>
    /// Builds Italian words recursively for thousands and then hundreds. Groups are separated by
    /// spaces, and words inside a group are joined without spaces.
    /// </summary>
    private static string? IntToLettere(int pInt)
    {
        var unità = new[] { "ZERO", "UNO", "DUE", "TRE", "QUATTRO", "CINQUE", "SEI", "SETTE", "OTTO", "NOVE" };
        var speciali = new[]
        {
            "DIECI", "UNDICI", "DODICI", "TREDICI", "QUATTORDICI", "QUINDICI", "SEDICI", "DICIASSETTE", "DICIOTTO",
            "DICIANNOVE",
        };
        var decine = new[] { "", "", "VENTI", "TRENTA", "QUARANTA", "CINQUANTA", "SESSANTA", "SETTANTA", "OTTANTA", "NOVANTA" };

        if (pInt == 0) return unità[0];

        var risultato = "";

        if (pInt / 1000 > 0)
        {
            // A thousands group of exactly 1 becomes "MILLE"; larger groups become "<n>MILA". For
            // example, 3000 gives "TREMILA".
            risultato += pInt / 1000 == 1 ? "MILLE" : IntToLettere(pInt / 1000) + "MILA";
            pInt %= 1000;
            if (pInt > 0) risultato += " ";
        }

        if (pInt / 100 > 0)
        {
            risultato += pInt / 100 == 1 ? "CENTO" : IntToLettere(pInt / 100) + "CENTO";
            pInt %= 100;
            if (pInt > 0) risultato += " ";
        }

        if (pInt > 0)
        {
            if (pInt < 10)
                risultato += unità[pInt];
            else if (pInt < 20)
                risultato += speciali[pInt - 10];
            else
            {
                risultato += decine[pInt / 10];
                if (pInt % 10 > 0)
                {
                    //Se l'ultimo carattere delle decine è una vocale ed anche la prima lettera del carattere è una vocale la vocale delle decine viene rimossa
                    var carattere = unità[pInt % 10];
                    // Drops the final vowel of the tens word before UNO or OTTO. For example, 21
                    // becomes "VENTUNO" and 38 becomes "TRENTOTTO".
                    if (!string.IsNullOrEmpty(risultato) && "AEIOU".Contains(carattere[0])) risultato = risultato.Remove(risultato.Length - 1, 1);
                    risultato += unità[pInt % 10];
                }
            }
        }

        return risultato;
    }

    /// <summary>
    /// Returns the MD5 of the UTF-8 bytes as 32 lowercase hex characters.
    /// </summary>
    public static string CalcolaMD5(string pInput)
    {
        // Conversione in array di byte
        var inputBytes = Encoding.UTF8.GetBytes(pInput);

        // Calcolo dell'HASH MD5
        using var md5 = System.Security.Cryptography.MD5.Create();
        var hashBytes = md5.ComputeHash(inputBytes);

        // Conversione da Array di byte a esadecimale
        var sb = new StringBuilder();
        foreach (var byteHash in hashBytes)
            // formatta la sequenza di valori esadecimali
            sb.Append(byteHash.ToString("x2"));

        return sb.ToString();
    }
}
