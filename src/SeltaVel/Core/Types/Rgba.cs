namespace SeltaVel.Core.Types
{
    /// <summary>
    /// A colour with 0..255 per channel, alpha last.
    /// </summary>
    public struct Rgba
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Rgba(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }
}
