// Stand-in for UnityEngine.KeyCode: key names with Unity's values.
namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }
}
