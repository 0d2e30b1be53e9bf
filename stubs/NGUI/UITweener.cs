// Stand-in for NGUI's UITweener: the base of the tweens, switched on and off; nothing moves.
using UnityEngine;

public class UITweener : MonoBehaviour
{
}
