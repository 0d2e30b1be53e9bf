// Stand-in for NGUI's UICamera: remembers the object the finger holds down (set by whoever presses).
using UnityEngine;

public class UICamera : MonoBehaviour
{
    static public GameObject pressedObject;

    static public bool IsPressed(GameObject go)
    {
        return go != null && pressedObject == go;
    }
}
