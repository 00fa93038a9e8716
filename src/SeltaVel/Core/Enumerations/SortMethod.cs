namespace SeltaVel.Core.Enumerations
{
    /// <summary>
    /// How a tree view orders its entries.
    /// </summary>
    public enum SortMethod
    {
        Default
    }
}
