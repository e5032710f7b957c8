using UnityEngine;

namespace Opsive.Shared.Utility
{
    /// <summary>
    /// Statically accessible Dictionary that retains its content even when switching scenes.
    /// </summary>
    public class GlobalDictionary : GlobalDictionaryBase
    {
        
    }
}
