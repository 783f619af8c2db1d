// Stand-in for the Unity engine, not the engine: the object model that the scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// As in the engine, a destroyed object counts as false.
        /// </summary>
        public static implicit operator bool(Object exists)
        {
            return exists != null && !exists.destroyed && !(exists is Component component && component.gameObject.destroyed);
        }
        public static void Destroy(Object obj, float t = 0f)
        {
            Engine.due.Add((obj, Engine.time + t));
        }
        /// <summary>
        /// Prefabs wait inactive in the scene; the clone is active, with copies of the original's
        /// components and their field values, and is woken as a new object.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject;
            GameObject clone = new GameObject(source.name + "(Clone)");
            clone.SetActive(false);
            clone.tag = source.tag;
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (Component component in source.components.Where(c => !(c is Transform)))
            {
                clone.Attach(component.CopyTo());
            }
            clone.SetActive(true);
            return clone as T;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
        internal virtual Component CopyTo()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        internal List<Engine.Routine> routines = new List<Engine.Routine>();

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Routine started = new Engine.Routine { body = routine };
            if (started.Step())
            {
                routines.Add(started);
            }
        }
        public void StopAllCoroutines()
        {
            routines.Clear();
        }
        internal override Component CopyTo()
        {
            MonoBehaviour copy = (MonoBehaviour)base.CopyTo();
            copy.awoken = copy.started = false;
            copy.routines = new List<Engine.Routine>();
            return copy;
        }
    }

    public class Transform : Component
    {
        /// <summary>
        /// World position. parent only builds the hierarchy: children do not move with it.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation;
        public Transform parent;

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }
        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour && activeInHierarchy)
            {
                Engine.Activate(behaviour);
            }
        }
        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
        /// <summary>
        /// Wakes and enables, or disables and stops the coroutines of, every object below this one
        /// whose place in the active hierarchy changes.
        /// </summary>
        public void SetActive(bool value)
        {
            List<GameObject> tree = Engine.objects.Where(g => g.IsIn(this)).ToList();
            List<GameObject> wasActive = tree.Where(g => g.activeInHierarchy).ToList();
            active = value;
            foreach (GameObject changed in tree.Where(g => wasActive.Contains(g) != g.activeInHierarchy))
            {
                foreach (MonoBehaviour behaviour in changed.components.OfType<MonoBehaviour>().ToList())
                {
                    if (value)
                    {
                        Engine.Activate(behaviour);
                    }
                    else
                    {
                        behaviour.routines.Clear();
                        Engine.Send(behaviour, "OnDisable");
                    }
                }
            }
        }
        internal bool IsIn(GameObject root)
        {
            return this == root || (transform.parent != null && transform.parent.gameObject.IsIn(root));
        }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        }
        /// <summary>
        /// How the engine delivers a message or an animation event to every script on the object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Send(behaviour, methodName, value);
            }
        }
    }
}
