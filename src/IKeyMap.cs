/*
 * Generic key-map contract over an input type T: it binds inputs to keys, describes current and
 * default bindings, groups inputs by category, and keeps a backup that can be reverted or cleared.
 */
using SeltaVel.PlayerProfiles._Modules._KeyMapping;
using System.Collections.Generic;
using UnityEngine;

namespace SeltaVel.PlayerProfiles
{
    public interface IKeyMap<T>
    {
        void ResetToDefaults();
        string DescribeKeyInput(T input);
        List<T> GetInputsInCategory(string categoryName);
        List<string> GetAllCategories();
        /// <summary>
        /// The modifier defaults to KeyMod.None, so omitting it binds the bare key.
        /// </summary>
        void MapKey(T codedInput, string key, KeyMod modifier = KeyMod.None);
        void MapKey(T codedInput, KeyCode code, KeyMod modifier = KeyMod.None);
        string DescribeDefault(T input);
        string GetRemappingTip(T input);
        void Backup();
        bool RevertToLastBackup();
        void ClearBackup();
    }
}
