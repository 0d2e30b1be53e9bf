// Stand-in for UnityEngine.Camera: view settings and the screen-to-world mapping of an orthographic camera
// (nothing is rendered).
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 1f;
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        public int pixelWidth { get { return (int)(rect.width * Screen.width); } }
        public int pixelHeight { get { return (int)(rect.height * Screen.height); } }
        public float aspect { get { return pixelHeight > 0 ? (float)pixelWidth / pixelHeight : 1f; } }

        public void Render() { }

        // the view is 2*orthographicSize high, centred on the camera
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float h = orthographicSize * 2f, w = h * aspect;
            Vector3 s = transform.lossyScale;
            Vector3 local = new Vector3((p.x / Mathf.Max(1, pixelWidth) - 0.5f) * w, (p.y / Mathf.Max(1, pixelHeight) - 0.5f) * h, p.z);
            return transform.TransformPoint(new Vector3(s.x != 0f ? local.x / s.x : 0f, s.y != 0f ? local.y / s.y : 0f, local.z));
        }

        public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(p), transform.rotation * Vector3.forward); }
    }
}
