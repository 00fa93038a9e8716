/*
 * Profile module contract: it saves to and loads from a directory and reports its two category
 * types.
 */
using System.IO;

namespace SeltaVel.PlayerProfiles
{
    public interface IProfileModule
    {
        void Save(DirectoryInfo directory);
        void Load(DirectoryInfo directory);

        ModuleType ModuleType { get; }
        ModuleTypeSpecific ModuleTypeSpecific { get; }
    }
}
