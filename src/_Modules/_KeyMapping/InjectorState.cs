/*
 * Injector outcome: keep running, keep running while disallowing commands, or remove.
 */
namespace SeltaVel.PlayerProfiles._Modules._KeyMapping
{
    public enum InjectorState
    {
        StillWorking,
        StillWorkingDisallowCommands,
        Done
    }
}
