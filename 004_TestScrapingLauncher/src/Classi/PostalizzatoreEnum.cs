/*
 * Postal dispatch choices: zero means none chosen, and the others step by ten.
 */
namespace TestScrapingLauncher.Classi;

public enum PostalizzatoreEnum
{
    NonDefinito = 0,
    Multidialogo = 10,
    DocumentiPostali = 20
}
