// Stand-in for UnityEngine.Renderer: what draws an object, kept as values (nothing is drawn).
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material m_Material;

        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get; set; }
        public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        // an own copy of the shared material, made on first use as in Unity
        public Material material
        {
            get
            {
                if (m_Material == null && sharedMaterial != null) { m_Material = new Material(sharedMaterial); sharedMaterial = m_Material; }
                return m_Material;
            }
            set { m_Material = value; sharedMaterial = value; }
        }
    }
}
