using System.Reflection;

namespace PersonalizzazioneJson;

/// <summary>
/// Reflection helpers for walking a type hierarchy and checking whether an instance holds only
/// default values.
/// </summary>
public static class CEstensioniType
{
    /// <summary>
    /// Returns instance properties, public and non-public, from the topmost base type down to
    /// pTipo, so base properties come first. With pTipi set, it keeps only properties whose type,
    /// or List&lt;&gt; element type, is assignable to one of those types.
    /// </summary>
    public static List<PropertyInfo> GetProprietà(this Type pTipo, List<Type>? pTipi = null)
    {
        Type? tipo = pTipo; // Parte con la classe specifica
        List<PropertyInfo> proprietà = [];

        // Pila per salvare i tipi e processarli dal più generico al più specifico
        Stack<Type> pila = new();

        // Riempie la pila risalendo dalla classe derivata fino a object
        while (tipo != null && tipo != typeof(object))
        {
            // DeclaredOnly below means each level contributes only its own properties, so the
            // stack walk does not yield duplicates from the inherited ones.
            pila.Push(tipo);
            tipo = tipo.BaseType;
        }

        // Svuota la pila partendo dai tipi più generici
        while (pila.Count > 0)
        {
            Type tipoCorrente = pila.Pop();

            if (pTipi == null)
                proprietà.AddRange(tipoCorrente.GetProperties(BindingFlags.Public
                    | BindingFlags.NonPublic
                    | BindingFlags.Instance
                    | BindingFlags.DeclaredOnly));
            else
                proprietà.AddRange(tipoCorrente.GetProperties(BindingFlags.Public
                    | BindingFlags.NonPublic
                    | BindingFlags.Instance
                    | BindingFlags.DeclaredOnly)
                    .Where(x => pTipi.Any(t => t.IsAssignableFrom(x.PropertyType)
                    || (x.PropertyType.IsGenericType
                    && x.PropertyType.GetGenericTypeDefinition() == typeof(List<>)
                    && t.IsAssignableFrom(x.PropertyType.GetGenericArguments()[0])))));
        }

        return proprietà;
    }

    /// <summary>
    /// Shortcut that filters properties to those typed as T, or as List&lt;&gt; of something
    /// assignable to T.
    /// </summary>
    public static List<PropertyInfo> GetProprietà<T>(this Type pTipo) => pTipo.GetProprietà([typeof(T)]);

    public static bool IsGenericEnumerable(this Type pTipo) =>
        pTipo.IsGenericType && pTipo.GetInterfaces().Any(i => i.IsGenericType &&
                                                              i.GetGenericTypeDefinition() == typeof(IEnumerable<>));

    /// <summary>
    /// Uses the static type T, not the runtime type, so properties added only by a derived class
    /// are ignored. Null counts as default, and so do empty strings.
    /// </summary>
    public static bool IsDefaultInstance<T>(T? pOggetto)
    {
        if (pOggetto == null)
            return true; // Se l'oggetto è null, lo consideriamo sempre un caso di default

        List<PropertyInfo> proprietà = GetProprietà(typeof(T));

        foreach (PropertyInfo prop in proprietà)
        {
            object? value = prop.GetValue(pOggetto);

            if (prop.PropertyType == typeof(string))
            {
                if (!string.IsNullOrEmpty((string?)value))
                    return false;
            }
            else
            {
                // Confronto con il valore di default del tipo (null per i tipi riferimento)
                if (value != null && (!prop.PropertyType.IsValueType || !Equals(value, Activator.CreateInstance(prop.PropertyType))))
                    return false;
            }
        }

        return true;
    }
}
