// Stand-in for UnityEngine.Physics, Ray and RaycastHit: a ray hits the active box colliders whose box it
// crosses (the 2D UI case: a ray along z).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance)
        {
            List<RaycastHit> r = new List<RaycastHit>();
            foreach (GameObject go in SceneObjects.All())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.m_Components)
                {
                    Collider col = c as Collider;
                    if (col == null || !col.enabled) continue;
                    Bounds b = col.bounds;
                    Vector3 o = ray.origin;
                    // Direction is ignored: bounds spanning the origin's x and y count as a hit,
                    // even behind it; Unity hits only ahead along the ray.
                    if (o.x < b.min.x || o.x > b.max.x || o.y < b.min.y || o.y > b.max.y) continue;
                    float d = b.center.z - o.z;
                    if (d > maxDistance) continue;
                    r.Add(new RaycastHit { collider = col, point = new Vector3(o.x, o.y, b.center.z), distance = d });
                }
            }
            return r.ToArray();
        }
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }

        public Vector3 origin { get; set; }
        public Vector3 direction { get; set; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
        public float distance { get; set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }
}
