namespace SeltaVel.PlayerProfiles
{
    /// <summary>
    /// Types of Key Input Event Supported
    /// </summary>
    public enum KeyInputEventType
    {
        Down,
        Up,
        Held
    }
}
