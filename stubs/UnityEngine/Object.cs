// A plain stand-in for the Unity engine, not Unity itself: the objects and components the game's
// scripts use, in a scene held by SceneManager. Nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Clones the original's object with all its components, their fields copied and not yet
        /// started, into the running scene; returns the clone's counterpart of the original.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component
        {
            GameObject source = original.gameObject;
            GameObject clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.transform.localScale = source.transform.localScale;
            foreach (Component component in source.components.Skip(1))
            {
                clone.Attach(component.Copy());
            }
            return (T)clone.components[source.components.IndexOf(original)];
        }

        /// <summary>Removes the object from the scene at the end of the frame.</summary>
        public static void Destroy(GameObject obj) => SceneManager.destroyed.Add(obj);

        public static T[] FindObjectsOfType<T>() where T : Component =>
            SceneManager.objects.SelectMany(o => o.components).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>A prefab is a template kept out of the scene: only its clones run.</summary>
        public GameObject(string name, bool prefab = false)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (!prefab)
            {
                SceneManager.objects.Add(this);
            }
        }

        public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => SceneManager.objects.Find(o => o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component Copy()
        {
            Component copy = (Component)MemberwiseClone();
            if (copy is MonoBehaviour behaviour)
            {
                behaviour.started = false;
            }
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;

        public void Rotate(float x, float y, float z)
        {
            Vector3 angles = rotation.eulerAngles;
            rotation.eulerAngles = new Vector3(angles.x + x, angles.y + y, angles.z + z);
        }

        /// <summary>Moves along the object's own axes; only its turn about z is taken into account.</summary>
        public void Translate(float x, float y, float z)
        {
            double turn = rotation.eulerAngles.z * System.Math.PI / 180;
            float cos = (float)System.Math.Cos(turn), sin = (float)System.Math.Sin(turn);
            position = new Vector3(position.x + x * cos - y * sin, position.y + x * sin + y * cos, position.z + z);
        }
    }

    public class Camera : Component
    {
        public float orthographicSize;
        public float aspect;

        /// <summary>The Camera on the object tagged MainCamera.</summary>
        public static Camera main => SceneManager.objects.Find(o => o.tag == "MainCamera")?.GetComponent<Camera>();
    }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
    }

    /// <summary>A circle about its object's position, its radius scaled by localScale.x.</summary>
    public class Collider : Component
    {
        public float radius;
    }
}
