// Stand-in for UnityEngine.Material: what a widget is drawn with (kept as values only).

namespace UnityEngine
{
    public class Material : Object
    {
        public Material(Shader shader) { this.shader = shader; color = Color.white; }
        public Material(Material source)
        {
            shader = source.shader;
            color = source.color;
            renderQueue = source.renderQueue;
        }

        public Shader shader { get; set; }
        public Color color { get; set; }
        public int renderQueue { get; set; }

        internal override Object CloneAsset() { return new Material(this) { name = name }; }
    }
}
