// Stand-in for Unity's engine: the scene's objects and components, with only the members the scripts
// of src/ call. Every GameObject made joins the scene that Engine runs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal bool dontDestroyOnLoad;

        /// <summary>
        /// Marks whatever object is passed; given a component, this stub marks only that component,
        /// which level loading never checks, whereas Unity keeps the component's GameObject.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            target.dontDestroyOnLoad = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;

        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public bool activeSelf { get; private set; }

        public GameObject gameObject { get { return this; } }

        /// <summary>
        /// Only the flag changes in this stub; Unity also sends OnEnable or OnDisable when the
        /// state changes.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found) return found;
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType, true);
            component.name = name;
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Runs the routine through at once: the WWW it waits on is already done when it is yielded.
        public void StartCoroutine(System.Collections.IEnumerator routine)
        {
            while (routine.MoveNext()) { }
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public void Rotate(Vector3 eulers)
        {
            rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        }
    }

    public class RectTransform : Transform { }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class BoxCollider : Collider { }

    public class Animator : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    public class AudioClip : Object { }

    public class Sprite : Object { }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour { }
}
