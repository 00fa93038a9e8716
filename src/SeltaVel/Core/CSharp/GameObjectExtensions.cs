using UnityEngine;

namespace SeltaVel.Core.CSharp
{
    public static class GameObjectExtensions
    {
        /// <summary>
        /// The object's component of type T, added first when it has none.
        /// </summary>
        public static T EnsureComponent<T>(this GameObject gameObject) where T : Component, new()
        {
            return gameObject.GetComponent<T>() ?? gameObject.AddComponent<T>();
        }
    }
}
