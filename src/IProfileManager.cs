/*
 * Contract for switching the active player, saving all or filtered profile modules, naming the
 * profile, and fetching modules by type.
 */
using System;

namespace SeltaVel.PlayerProfiles
{
    public interface IProfileManager
    {
        void ChangePlayer(string name);
        void SaveAll();
        void Save(Func<IProfileModule, bool> fnFilter);
        string GetDisplayName();
        string GetProfileName();
        bool ProfileValid();
        T GetModule<T>() where T : IProfileModule;
    }
}
