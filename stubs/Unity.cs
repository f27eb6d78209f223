// A plain stand-in for the Unity engine and its Mathematics and Netcode packages, which can't be had here:
// only the members this project calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public static class Mathf
    {
        public const float Rad2Deg = 57.29578f;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
        public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;
        /// <summary>
        /// Keeps the angles as given, unlike Unity, which returns them in the 0 to 360 range.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z) => new() { eulerAngles = new(x, y, z) };
    }

    /// <summary>
    /// Unlike Unity, children don't move with their parent here, and localScale starts at zero
    /// rather than one.
    /// </summary>
    public class Transform
    {
        public Transform parent;
        public Vector3 position, localScale;
        public Quaternion rotation;
        public List<MonoBehaviour> components = new();
    }

    public class GameObject
    {
        public Transform transform = new();

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T { transform = transform };
            transform.components.Add(component);
            return component;
        }
    }

    public class MonoBehaviour
    {
        public Transform transform;

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                foreach (MonoBehaviour component in t.components)
                {
                    if (component is T found) { return found; }
                }
            }
            return default;
        }

        /// <summary>
        /// Reaches only this component, unlike Unity, which calls the method on every script on the
        /// GameObject.
        /// </summary>
        public void SendMessage(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
        }
    }
}

namespace Unity.Mathematics
{
    public struct int2
    {
        public int x, y;
        public static readonly int2 zero;
        public int2(int x, int y) => (this.x, this.y) = (x, y);
    }

    public struct float2
    {
        public float x, y;
        public float2(float x, float y) => (this.x, this.y) = (x, y);
        public static float2 operator -(float2 a, float2 b) => new(a.x - b.x, a.y - b.y);
        public static implicit operator float2(int2 v) => new(v.x, v.y);
    }

    public static class math
    {
        public static float sqrt(float x) => MathF.Sqrt(x);
        public static float atan2(float y, float x) => MathF.Atan2(y, x);
    }
}

namespace Unity.Netcode
{
    // This process is the host, so an RPC is a plain call
    public class NetworkBehaviour : UnityEngine.MonoBehaviour
    {
        public bool IsServer => true;
    }

    public class ClientRpcAttribute : Attribute { }

    public class ServerRpcAttribute : Attribute
    {
        public bool RequireOwnership;
    }
}
