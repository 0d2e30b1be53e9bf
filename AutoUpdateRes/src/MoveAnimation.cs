using UnityEngine;

/// <summary>
/// Moves an object (a chip or a card) to an end position over a time, after an optional wait,
/// with the deal sound when asked, then calls back. Disabling the component stops the move.
/// </summary>
public class MoveAnimation : MonoBehaviour
{
    GameObject goMove;
    Vector3 v3Start;
    Vector3 v3End;
    float fTime;
    float fWait;
    float fPassed;
    bool bPlaying = false;
    CfgDef.PlayChipCallBack mCallback;

    public void ShowAnimtion(GameObject MoveObj, Vector3 end, float time, CfgDef.PlayChipCallBack Callback, bool isRotate, bool isFade, bool isghosting, float fwaittime, CfgDef.EnmSoundType soundtype)
    {
        goMove = MoveObj;
        v3Start = MoveObj.transform.localPosition;
        v3End = end;
        fTime = time;
        fWait = fwaittime;
        fPassed = 0f;
        mCallback = Callback;
        bPlaying = true;
        if (soundtype == CfgDef.EnmSoundType.DEAL)
        {
            PubAudioPlayer.SoundPlay("dealhand");
        }
    }

    void Update()
    {
        if (!bPlaying)
            return;
        fPassed += Time.deltaTime;
        if (fPassed < fWait)
            return;
        float fRate = fTime > 0 ? (fPassed - fWait) / fTime : 1f;
        if (fRate >= 1f)
        {
            goMove.transform.localPosition = v3End;
            bPlaying = false;
            enabled = false;
            if (mCallback != null)
            {
                mCallback();
            }
            return;
        }
        goMove.transform.localPosition = Vector3.Lerp(v3Start, v3End, fRate);
    }
}
