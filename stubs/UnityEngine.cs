// A plain stand-in for the Unity engine, with only what Gate_Logic and example/Court.cs call.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
    }

    public class Object
    {
        public static List<GameObject> scene = new List<GameObject>();

        /// <summary>
        /// Gives a new object holding only a Transform and copies none of the original's components
        /// or children, unlike Unity, which clones them.
        /// </summary>
        public static GameObject Instantiate(GameObject original) => new GameObject(original.name + "(Clone)");

        /// <summary>
        /// Removes the object at once, whereas Unity destroys it after the current frame.
        /// </summary>
        public static void Destroy(GameObject obj) => scene.Remove(obj);
    }

    public class GameObject : Object
    {
        public List<Component> components = new List<Component>();
        public string name;
        public Transform transform;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => (T)gameObject.components.Find(c => c is T);
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 position;

        public Transform Find(string name) => scene.Find(o => o.name == name && o.transform.parent == this)?.transform;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Camera : Behaviour { }

    public class AudioSource : Behaviour { }

    public class Collider : Component { }

    public class TextMesh : Component
    {
        public string text;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour { }

    public class Button : Behaviour { }
}
