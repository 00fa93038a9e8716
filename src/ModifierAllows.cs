namespace SeltaVel.PlayerProfiles
{
    /// <summary>
    /// How unneeded modifier keys affect a binding.
    /// </summary>
    public enum ModifierAllows
    {
        AllowUnnecessary,
        CancelWhenUnnecessaryModifiers,
        AllowShift
    }
}
