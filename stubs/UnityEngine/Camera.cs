// Stand-in for UnityEngine.Camera: an orthographic camera's sizes and point conversions; nothing
// is drawn.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public float nearClipPlane = 0.3f;
        public Color backgroundColor;

        /// <summary>
        /// The object tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
                return go == null ? null : go.GetComponent<Camera>();
            }
        }

        public int pixelWidth
        {
            get { return Screen.width; }
        }

        public int pixelHeight
        {
            get { return Screen.height; }
        }

        /// <summary>
        /// Assumes an unrotated orthographic camera and ignores its viewport rect, unlike Unity,
        /// which applies the camera's full transform and projection.
        /// </summary>
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float height = orthographicSize * 2f;
            float width = height * pixelWidth / pixelHeight;
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (position.x - 0.5f) * width, centre.y + (position.y - 0.5f) * height, centre.z + position.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(new Vector3(position.x / pixelWidth, position.y / pixelHeight, position.z));
        }
    }
}
