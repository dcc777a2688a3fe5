// A stand-in for the Unity engine: what src/ and example/ use. System.Numerics does the sums.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>
        /// Removes the object at once, unlike Unity, where Destroy takes effect only at the end of
        /// the frame.
        /// </summary>
        public static void Destroy(GameObject obj) => GameObject.all.Remove(obj);
    }

    public class GameObject : Object
    {
        public static List<GameObject> all = new();
        public string tag;
        public int layer;
        public Transform transform = new();
        List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string method, object value = null)
        {
            foreach (Component c in components)
            {
                // A message that no component handles is ignored here, unlike Unity, whose
                // SendMessage logs an error when there is no receiver.
                c.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, value == null ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component;

    public class Light : Component
    {
        public bool enabled = true;
    }

    public class AudioClip : Object;

    public class AudioSource : Component
    {
        public AudioClip clip;
        public float pitch = 1;
        public void Play() => Console.WriteLine($"{gameObject.name} plays {clip.name} at pitch {pitch:F2}");
    }

    public class Collider : Component
    {
        public bool isTrigger;
        public N.Vector3 size = N.Vector3.One;
    }

    public class CharacterController : Collider
    {
        public void Move(N.Vector3 motion)
        {
            transform.position += motion;
            foreach (Collider col in GameObject.all.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToArray())
            {
                N.Vector3 gap = N.Vector3.Abs(col.transform.position - transform.position) - (col.size + size) / 2;
                if (col == this || gap.X > 0 || gap.Y > 0 || gap.Z > 0)
                {
                    continue;
                }
                if (col.isTrigger)
                {
                    // Sent on every Move while the two overlap, unlike Unity, which calls
                    // OnTriggerEnter only on first contact.
                    gameObject.SendMessage("OnTriggerEnter", col);
                    continue;
                }
                transform.position = transform.position with { Y = col.transform.position.Y + (col.size.Y + size.Y) / 2 };
            }
        }
    }

    public struct LayerMask
    {
        public int value;
    }

    public static class Physics
    {
        public static bool CheckSphere(N.Vector3 position, float radius, LayerMask mask)
        {
            return GameObject.all.Select(o => o.GetComponent<Collider>()).Any(c => c != null && (mask.value >> c.gameObject.layer & 1) == 1
                && N.Vector3.Max(N.Vector3.Abs(position - c.transform.position) - c.size / 2, N.Vector3.Zero).Length() <= radius);
        }
    }

    public class Transform
    {
        public Transform parent;
        public N.Vector3 localPosition;
        public N.Quaternion localRotation = N.Quaternion.Identity;
        public N.Quaternion rotation => parent == null ? localRotation : parent.rotation * localRotation;
        public N.Vector3 right => N.Vector3.Transform(N.Vector3.UnitX, rotation);
        public N.Vector3 forward => N.Vector3.Transform(N.Vector3.UnitZ, rotation);

        public N.Vector3 position
        {
            get => parent == null ? localPosition : parent.position + N.Vector3.Transform(localPosition, parent.rotation);
            // Stores the value as the local position even under a parent, unlike Unity, which
            // converts a world position into the parent's space.
            set => localPosition = value;
        }

        public void Rotate(N.Vector3 eulers) => Rotate(eulers.X, eulers.Y, eulers.Z);

        public void Rotate(float x, float y, float z) => localRotation *= Quaternion.Euler(x, y, z);
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 up => new(0, 1, 0);

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 operator *(Vector3 v, float d) => (N.Vector3)v * d;
        public static implicit operator N.Vector3(Vector3 v) => new(v.x, v.y, v.z);
        public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);
    }

    public static class Quaternion
    {
        public static N.Quaternion Euler(float x, float y, float z) => N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180);
    }

    public static class Mathf
    {
        public static float Sqrt(float f) => MathF.Sqrt(f);
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }

    public static class Random
    {
        static System.Random random = new();
        public static int Range(int min, int max) => random.Next(min, max);
        public static float Range(float min, float max) => min + random.NextSingle() * (max - min);
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at 1/60 s, unlike Unity, where it is the measured length of the last frame.
        /// </summary>
        public static float deltaTime = 1 / 60f;
    }

    public enum KeyCode { Escape, Space, F }

    public static class Input
    {
        public static Dictionary<string, float> values = new();
        public static float GetAxis(string name) => values.GetValueOrDefault(name);
        public static float GetAxisRaw(string name) => GetAxis(name);
        public static bool GetKeyDown(KeyCode key) => values.ContainsKey(key.ToString());
    }

    public static class Application
    {
        public static bool isPlaying = true;
        public static void Quit() => isPlaying = false;
    }

    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState;
    }

    public enum CursorLockMode { None, Locked }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
