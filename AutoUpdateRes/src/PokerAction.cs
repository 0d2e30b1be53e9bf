using UnityEngine;

/// <summary>
/// Plays a table action animation: after fStart seconds the sprite shows frames iStart..iEnd at
/// Framerate, scaling from fStartScale to fEndScale and, when asked, moving to v3EndPos; at the
/// end both this object and GoDestoty (the atlas holder) are destroyed.
/// </summary>
public class PokerAction : MonoBehaviour
{
    public int Framerate = 10;
    public int iStart = 1;
    public int iEnd = 1;
    public float fStartScale = 1f;
    public float fEndScale = 1f;
    public float fStart = 0f;
    public GameObject GoDestoty;
    public Vector3 v3EndPos;

    UISprite spTexture;
    Vector3 v3StartPos;
    bool bMove = false;
    int iFrame = 0;

    public void Play(bool isMove)
    {
        bMove = isMove;
        spTexture = GetComponent<UISprite>();
        v3StartPos = transform.localPosition;
        iFrame = iStart;
        float fInterval = 1f / Mathf.Max(1, Framerate);
        InvokeRepeating("ChangeFrame", fStart, fInterval);
    }

    void ChangeFrame()
    {
        if (iFrame > iEnd)
        {
            CancelInvoke("ChangeFrame");
            Destroy(GoDestoty);
            Destroy(gameObject);
            return;
        }
        float fRate = iEnd > iStart ? (float)(iFrame - iStart) / (iEnd - iStart) : 1f;
        spTexture.spriteName = iFrame.ToString();
        transform.localScale = Vector3.one * Mathf.Lerp(fStartScale, fEndScale, fRate);
        if (bMove)
        {
            transform.localPosition = Vector3.Lerp(v3StartPos, v3EndPos, fRate);
        }
        iFrame++;
    }
}
