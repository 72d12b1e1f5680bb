/*
 * Marks a property with a count of decimal digits, which the constructor sets once and Decimals
 * exposes.
 */
namespace Common.Entità.Attributi
{
    [AttributeUsage(System.AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class CifreDecimaliAttribute : Attribute
    {
        public int Decimals { get; }

        public CifreDecimaliAttribute(int decimals) => Decimals = decimals;
    }
}
