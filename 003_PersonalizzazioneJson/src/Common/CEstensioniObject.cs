using System.Reflection;

namespace PersonalizzazioneJson.Common;

public static class CEstensioniObject
{
    //Ritorna la proprietà dell'oggetto in base al nome della proprietà
    public static PropertyInfo GetPropertyInfo(this object pOggetto, string pNomeProprietà)
    {
        return pOggetto.GetType().GetProperty(pNomeProprietà);
    }
}
