// Stand-in for NGUI's UISpriteAnimation: a component switched on and off; the art is blank, so no
// frames change.
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
}
