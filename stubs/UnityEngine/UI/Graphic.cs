// Stand-in for UnityEngine.UI (Unity's own UI): UISpritePlay.cs names the namespace only; Graphic is its base widget.
namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
    }
}
