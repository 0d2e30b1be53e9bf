using UnityEngine;

/// <summary>
/// Club page shown instead of the create page when the player may found no more clubs (the
/// membership level's limit is reached).
/// </summary>
public class UICreate_None : MonoBehaviour
{
    public GameObject Target;       //UIClub
    public void _Show()
    {
    }

    public void btnBack()
    {
        Target.GetComponent<UIClub>().OnClose();
    }
}
