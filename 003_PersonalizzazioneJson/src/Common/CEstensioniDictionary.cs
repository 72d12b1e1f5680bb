/*
 * Extension that merges one dictionary into another, entry by entry.
 */
namespace PersonalizzazioneJson.Common;

public static class CEstensioniDictionary
{
    public static void AddRange<TKey, TValue>(this Dictionary<TKey, TValue> pDizionario, Dictionary<TKey, TValue> pOrigineDati)
    {
        foreach(var itemDic in pOrigineDati)
        {
            // Indexer assignment overwrites a duplicate key, where Add would throw.
            pDizionario[itemDic.Key] = itemDic.Value;
        }
    }
}
