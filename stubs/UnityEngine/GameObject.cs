// Stand-in for UnityEngine.GameObject: a node of the scene hierarchy holding components, with the
// activation, tag, layer and look-up members that the scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;

        internal readonly List<Component> components = new List<Component>();

        bool active = true;

        public GameObject(string name) : this(name, true)
        {
        }

        GameObject(string name, bool inScene)
        {
            this.name = name;
            Transform t = new Transform();
            t.gameObject = this;
            components.Add(t);
            if (inScene)
            {
                Engine.roots.Add(t);
            }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            // An object marked by Destroy already counts as inactive here, so Update, Find and the
            // look-ups skip it for the rest of the frame, whereas in Unity it stays active until
            // the frame ends.
            get { return active && !pendingDestroy && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// An object made active for the first time gets its Awake now; Start waits for the next
        /// frame. OnEnable comes each time it enters the hierarchy.
        /// </summary>
        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            // Deactivating calls no OnDisable in this stub, unlike Unity, which sends OnDisable to
            // the enabled scripts.
            active = value;
            if (value)
            {
                Engine.Awaken(this, !wasActive);
            }
        }

        public bool CompareTag(string otherTag)
        {
            return tag == otherTag;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(System.Type componentType)
        {
            Component component = (Component)System.Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            if (activeInHierarchy)
            {
                Engine.Awaken(this);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T found && !c.pendingDestroy)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T[] GetComponents<T>()
        {
            return components.FindAll(c => c is T && !c.pendingDestroy).ConvertAll(c => (T)(object)c).ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentInChildren<T>(false);
        }

        /// <summary>
        /// The object itself first, then its children depth first, skipping inactive ones unless
        /// includeInactive.
        /// </summary>
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            Collect(found, includeInactive, true);
            return found.ToArray();
        }

        void Collect<T>(List<T> found, bool includeInactive, bool self)
        {
            if (!self && !activeSelf && !includeInactive)
            {
                return;
            }
            foreach (Component c in components)
            {
                if (c is T t && !c.pendingDestroy)
                {
                    found.Add(t);
                }
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Collect(found, includeInactive, false);
            }
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }

        /// <summary>
        /// An active object by name, or by a path "Parent/Child" of names.
        /// </summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            foreach (Transform t in Engine.ActiveTransforms())
            {
                Transform node = t.gameObject.name == path[0] ? t : null;
                for (int i = 1; i < path.Length && node != null; i++)
                {
                    node = node.Find(path[i]);
                }
                if (node != null && node.gameObject.activeInHierarchy)
                {
                    return node.gameObject;
                }
            }
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws.
            foreach (Transform t in Engine.ActiveTransforms())
            {
                if (t.gameObject.CompareTag(tag))
                {
                    return t.gameObject;
                }
            }
            return null;
        }

        internal void MarkPendingDestroy()
        {
            pendingDestroy = true;
            foreach (Component c in components)
            {
                c.pendingDestroy = true;
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.MarkPendingDestroy();
            }
        }

        internal void MarkDestroyed()
        {
            destroyed = true;
            foreach (Component c in components)
            {
                c.destroyed = true;
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.MarkDestroyed();
            }
        }

        internal GameObject CopyHierarchy(Transform parent, Vector3 offset, Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(name, false);
            copy.tag = tag;
            copy.layer = layer;
            copy.active = active;
            copies[this] = copy;
            copy.transform.position = transform.position + offset;
            copy.transform.rotation = transform.rotation;
            copy.transform.localScale = transform.localScale;
            copies[transform] = copy.transform;
            for (int i = 1; i < components.Count; i++)
            {
                Component c = (Component)components[i].Copy();
                c.gameObject = copy;
                if (c is MonoBehaviour b)
                {
                    b.awoken = false;
                    b.started = false;
                }
                copy.components.Add(c);
                copies[components[i]] = c;
            }
            if (parent != null)
            {
                copy.transform.parent = parent;
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.CopyHierarchy(copy.transform, offset, copies);
            }
            return copy;
        }
    }
}
