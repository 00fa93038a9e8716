namespace SeltaVel.Core.Widgets
{
    /// <summary>
    /// Says when a period has passed, and starts the next one.
    /// </summary>
    public interface ITicker
    {
        bool CheckAndReset();
    }
}
