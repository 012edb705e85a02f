// Stand-in for Unity's Camera: a plain perspective projection along the transform's forward.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Component
    {
        const float aspect = 16f / 9f;
        // Half the height of the view at a distance of one, for a vertical field of view of 60 degrees.
        static readonly float slope = MathF.Tan(MathF.PI / 6);

        public static Camera main => PlayerLoop.objects.Where((o) => o.activeInHierarchy).Select((o) => o.GetComponent<Camera>()).FirstOrDefault((c) => c != null);

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 offset = position - transform.position;
            float depth = Vector3.Dot(offset, transform.forward);
            return new Vector3(
                0.5f + Vector3.Dot(offset, transform.right) / (2 * depth * slope * aspect),
                0.5f + Vector3.Dot(offset, transform.up) / (2 * depth * slope),
                depth);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float depth = position.z;
            return transform.position + transform.forward * depth
                + transform.right * ((position.x - 0.5f) * 2 * depth * slope * aspect)
                + transform.up * ((position.y - 0.5f) * 2 * depth * slope);
        }
    }
}
