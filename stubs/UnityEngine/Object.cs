// Stand-in for UnityEngine.Object: a named engine object that compares equal to null once
// destroyed, with the scene look-ups, Destroy, DontDestroyOnLoad and Instantiate that the scripts
// call. No engine is rebuilt here.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Engine objects that compare equal to null once destroyed, with the scene look-ups over the
    /// Engine's lists, Destroy deferred to the frame's end, DontDestroyOnLoad, and Instantiate
    /// built on GameObject.CopyHierarchy and field remapping.
    /// </summary>
    public class Object
    {
        public string name;

        internal bool destroyed;
        internal bool pendingDestroy;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object o ? this == o : other == null && destroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (T found in Engine.Find<T>())
            {
                return found;
            }
            return null;
        }

        /// <summary>
        /// With includeInactive, an inactive object's script is returned where no active one has it.
        /// </summary>
        public static T FindObjectOfType<T>(bool includeInactive) where T : Object
        {
            T found = FindObjectOfType<T>();
            if (found != null || !includeInactive)
            {
                return found;
            }
            foreach (Transform t in Engine.AllTransforms())
            {
                found = t.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return new List<T>(Engine.Find<T>()).ToArray();
        }

        /// <summary>
        /// Takes effect when the current frame ends; the object still answers until then.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.MarkPendingDestroy();
            }
            else if (obj != null)
            {
                obj.pendingDestroy = true;
            }
            Engine.toDestroy.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target is Component c ? c.gameObject : (GameObject)target;
            Engine.roots.Remove(go.transform);
            if (!Engine.persistent.Contains(go.transform))
            {
                Engine.persistent.Add(go.transform);
            }
        }

        /// <summary>
        /// Copies the original's hierarchy with its components' fields; references that point into
        /// the original's hierarchy point into the copy.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original is Component c ? c.gameObject : (GameObject)(Object)original;
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject copy = source.CopyHierarchy(null, position - source.transform.position, copies);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Object made in copies.Values)
            {
                if (made is Component component && !(made is Transform))
                {
                    RemapFields(component, copies);
                }
            }
            Engine.roots.Add(copy.transform);
            Engine.Awaken(copy);
            return (T)copies[original];
        }

        internal Object Copy()
        {
            // MemberwiseClone copies every field, private and non-serialized ones too, and a copy
            // shares lists and other reference fields with the original, unlike Unity, which
            // copies only serialized fields and gives the copy its own lists.
            Object copy = (Object)MemberwiseClone();
            copy.destroyed = false;
            copy.pendingDestroy = false;
            return copy;
        }

        static void RemapFields(Component component, Dictionary<Object, Object> copies)
        {
            for (System.Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(component);
                    if (value is Object reference && copies.TryGetValue(reference, out Object mapped))
                    {
                        field.SetValue(component, mapped);
                    }
                    else if (value is Object[] array)
                    {
                        Object[] remapped = (Object[])array.Clone();
                        for (int i = 0; i < remapped.Length; i++)
                        {
                            if (remapped[i] != null && copies.TryGetValue(remapped[i], out Object element))
                            {
                                remapped[i] = element;
                            }
                        }
                        field.SetValue(component, remapped);
                    }
                }
            }
        }

        public override string ToString()
        {
            return name;
        }
    }
}
