/*
 * Software brand values: zero means not defined, and the others step by ten.
 */
namespace TestScrapingLauncher.Classi;

public enum EnumBrandSoftware
{
    NonDefinito = 0,
    DalriNixLab = 10,
    Gartevia = 20,
    Melreno = 30,
    CysaTix = 40,
    Nadir = 50
}
