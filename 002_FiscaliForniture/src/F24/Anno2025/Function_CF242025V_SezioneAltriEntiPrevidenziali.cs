namespace Fiscali.Forniture.F24.Anno2025
{
}
