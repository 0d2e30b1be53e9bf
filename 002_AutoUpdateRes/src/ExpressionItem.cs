using UnityEngine;

/// <summary>
/// Expression panel opened from the table; remembers whether the table is an SNG table.
/// </summary>
public class ExpressionItem : MonoBehaviour
{
    bool bSNG = false;

    public void Init(bool isSNG)
    {
        bSNG = isSNG;
    }

    public void OnClickClose()
    {
        gameObject.SetActive(false);
    }
}
