namespace StruttureTracciati.Campi
{
    /// <summary>
    /// Enum fields are stored as an integer or a character code, and every value read or written
    /// must be a defined member.
    /// </summary>
    public abstract class CCampoEnum<TEnum> : CCampo<TEnum> where TEnum : Enum
    {
        // Forzati dalle classi derivate
        protected abstract Int32 ParseValore();   // es. Int32.Parse(ValoreTracciato) o Char.Parse(...)
        protected abstract String ConvertiValore();  // es. Convert.ToInt32(Valore).ToString()
        /// <summary>
        /// Only null counts as missing here, so an empty or blank value reaches the conversion and
        /// throws.
        /// </summary>
        public override Boolean IsValoreSignificativo(string pValore)
        {
            if (pValore == null)
                return false;
            return true;
        }
        private void VerificaEnumDefinito(Object? pValore, String pNomeParametro)
        {
            if (!Enum.IsDefined(typeof(TEnum), pValore))
                throw new ArgumentException(
                    $"Il valore '{pValore}' non corrisponde a nessun membro di {typeof(TEnum).Name}.",
                    pNomeParametro);
        }
        public override TEnum ConvertiValoreTracciatoInValore()
        {
            if (String.IsNullOrEmpty(this.ValoreTracciato))
                throw new InvalidOperationException("Valore tracciato non valido.");
            Int32 intValue = ParseValore();       // es. Int32.Parse o Char.Parse
            VerificaEnumDefinito(intValue, nameof(ValoreTracciato));
            return (TEnum)Enum.ToObject(typeof(TEnum), intValue);
        }
        public override string ConvertiValoreInValoreTracciato()
        {
            VerificaEnumDefinito(Valore, nameof(Valore));
            return ConvertiValore();
        }


    }
    /// <summary>
    /// Enum in cui il valore è considerato come carattere <see cref="string"/>
    /// </summary>
    /// <typeparam name="TEnum"></typeparam>
    public class CCampoEnumChar<TEnum> : CCampoEnum<TEnum> where TEnum : Enum
    {
        /// <summary>
        /// A one-character value is converted through its character code to int before the
        /// membership check.
        /// </summary>
        protected override Int32 ParseValore() => Char.Parse(ValoreTracciato);
        protected override String ConvertiValore() => Convert.ToChar(Valore).ToString();
    }
    /// <summary>
    /// Enum in cui il valore è considerato come numero Int32
    /// /// </summary>
    /// <typeparam name="TEnum"></typeparam>
    public class CCampoEnumInt<TEnum> : CCampoEnum<TEnum> where TEnum : Enum
    {
        protected override Int32 ParseValore() => Int32.Parse(ValoreTracciato);

        protected override string ConvertiValore() => Convert.ToInt32(Valore).ToString();
    }
}
