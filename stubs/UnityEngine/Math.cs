// Stand-in for the Unity engine's value types and maths helpers that this library uses.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0f, 0f, 0f);

        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Vector4
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Vector4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static Quaternion identity => new Quaternion { w = 1f };
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;

        public static float Abs(float f) => System.Math.Abs(f);

        public static float Max(float a, float b) => a > b ? a : b;

        public static float Min(float a, float b) => a < b ? a : b;

        public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0f, 1f);
    }

    /// <summary>
    /// A curve through its keys, evaluated by straight lines between them.
    /// </summary>
    public class AnimationCurve
    {
        private readonly float[] _times;
        private readonly float[] _values;

        private AnimationCurve(float[] times, float[] values)
        {
            _times = times;
            _values = values;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
            => new AnimationCurve(new[] { timeStart, timeEnd }, new[] { valueStart, valueEnd });

        /// <summary>
        /// This stub keeps only the two keys given to Linear and never uses tangents, whereas a
        /// Unity curve can hold any number of keys with Hermite tangents. A time past either end
        /// gives that end's value through the clamp in Lerp.
        /// </summary>
        public float Evaluate(float time)
        {
            var t = (time - _times[0]) / (_times[1] - _times[0]);
            return Mathf.Lerp(_values[0], _values[1], t);
        }
    }
}
