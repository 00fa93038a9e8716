// Stand-in for the Unity engine's objects, components, logging and screen. It renders nothing:
// components only hold the values set on them. AddComponent calls a component's Awake and
// SendMessage calls a named method on every component, as the engine does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // Nothing native is held here, so there is nothing to release.
        public static void Destroy(Object obj)
        {
        }
    }

    public class GameObject : Object
    {
        private readonly List<Component> _components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            _components.Add(component);
            Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component => _components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Unity's SendMessage without options logs an error when no component has the method; this
        /// stub skips such components silently.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in _components.ToList())
                Call(component, methodName);
        }

        private static void Call(Component component, string methodName)
        {
            var method = component.GetType().GetMethod(methodName,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            method?.Invoke(component, null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        public Transform parent { get; set; }

        public Vector3 localPosition { get; set; }

        public Quaternion rotation { get; set; } = Quaternion.identity;
    }

    public enum LightType
    {
        Point,
        Spot
    }

    public enum LightShadows
    {
        None
    }

    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public float range { get; set; }
        public float intensity { get; set; }
        public float spotAngle { get; set; }
        public LightShadows shadows { get; set; }
    }

    public enum TextureFormat
    {
        RGB24
    }

    public class Cubemap : Object
    {
        /// <summary>
        /// The arguments are ignored and no texture is made, whereas Unity allocates a cubemap of
        /// that width and format.
        /// </summary>
        public Cubemap(int width, TextureFormat format, bool mipChain)
        {
        }
    }

    public class ReflectionProbe : Behaviour
    {
        private int _renders;

        public ReflectionProbeMode mode { get; set; }
        public ReflectionProbeRefreshMode refreshMode { get; set; }
        public ReflectionProbeTimeSlicingMode timeSlicingMode { get; set; }
        public ReflectionProbeClearFlags clearFlags { get; set; }
        public Color backgroundColor { get; set; }
        public float shadowDistance { get; set; }
        public int resolution { get; set; }
        public float nearClipPlane { get; set; }
        public float farClipPlane { get; set; }
        public int cullingMask { get; set; }
        public Vector3 size { get; set; }
        public float intensity { get; set; }

        /// <summary>
        /// Nothing is drawn; the render is logged and its number returned.
        /// </summary>
        public int RenderProbe()
        {
            _renders++;
            Debug.LogFormat("Reflection probe render {0} (culling mask {1})", _renders, cullingMask);
            return _renders;
        }
    }

    public class RectOffset
    {
        public RectOffset(int left, int right, int top, int bottom)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }

        public int left { get; set; }
        public int right { get; set; }
        public int top { get; set; }
        public int bottom { get; set; }
    }

    /// <summary>
    /// Fixed at 1920 by 1080 and settable here, whereas in Unity width and height are read-only and
    /// report the real screen or window size.
    /// </summary>
    public static class Screen
    {
        public static int width { get; set; } = 1920;

        public static int height { get; set; } = 1080;
    }

    public static class Debug
    {
        public static void LogFormat(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum ReflectionProbeMode
    {
        Realtime
    }

    public enum ReflectionProbeRefreshMode
    {
        EveryFrame,
        ViaScripting
    }

    public enum ReflectionProbeTimeSlicingMode
    {
        IndividualFaces
    }

    public enum ReflectionProbeClearFlags
    {
        SolidColor
    }
}
