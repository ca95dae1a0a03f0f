// Stand-in for UnityEngine.Transform: plain position, rotation and scale state and the parent and
// child links of the hierarchy. Positions are world positions; moving a parent moves no child.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        internal readonly List<Transform> children = new List<Transform>();

        Transform parentTransform;

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = new Quaternion(value); }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                else
                {
                    Engine.roots.Remove(this);
                }
                parentTransform = value;
                value.children.Add(this);
            }
        }

        public Transform Find(string childName)
        {
            foreach (Transform child in children)
            {
                if (child.gameObject.name == childName)
                {
                    return child;
                }
            }
            return null;
        }
    }
}
