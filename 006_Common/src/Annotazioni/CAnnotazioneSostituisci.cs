namespace Common.Annotazioni
{
    /// <summary>
    /// Attributo comportamentale sostituzione valori
    /// </summary>
    public class CAnnotazioneSostituisci : Attribute
    {
        /// <summary>
        /// Informa di un valore delle possibili sostituzioni
        /// </summary>
        public virtual bool IsValoreDaSostituire(object pValore)
        {
            // Static Equals, so a null value is compared too (null is the default value to replace).
            return Equals(pValore, this.ValoreDaSostituire());
        }

        /// <summary>
        /// F: Restituisce il valore specifico da sostituire con {ValoreDaAssegnare}
        /// </summary>
        /// <para><br>La sostituzione, da sviluppatore, viene richiamata da metodi seed, properties, ecc.</br></para>
        /// <returns>ritorna il valore specifico da sostituire con {ValoreDaAssegnare}</returns>
        public virtual object ValoreDaSostituire()
        {
            return null;
        }

        /// <summary>
        /// F: X la sostituzione dei valori nullo per stringa vuota.
        /// </summary>
        /// <returns></returns>
        public virtual object ValoreDaAssegnare()
        {
            return null;
        }

        /// <summary>
        /// F: Effettua la sostituzione a seconda dei valori ricevuti dall'apposito metodo {IsValoreDaSostituire()}
        /// </summary>
        /// <param name="pValore">eventuale valore da sostitutire</param>
        public virtual void DoParse(ref object pValore)
        {
            if (this.IsValoreDaSostituire(pValore))
                pValore = this.ValoreDaAssegnare();
        }

        /// <summary>
        /// F: Valore da mostrare nella maschera (da richiamare esplicitamente)
        /// </summary>
        /// <returns></returns>
        public virtual object ValoreDaMostrare()
        {
            return null;
        }

        /// <summary>
        /// F: Effettua la sostituzione a seconda dei valori ricevuti dall'apposito metodo {IsValoreDaSostituire()}
        /// </summary>
        /// <param name="pValore">eventuale valore da sostitutire</param>
        public virtual void DoFormat(object pValore)
        {
        }
    }
}
