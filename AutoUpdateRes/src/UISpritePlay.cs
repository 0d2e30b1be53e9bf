/*
 * Plays a frame-by-frame animation on this object's UISprite. It does this by swapping spriteName
 * on a repeating Invoke timer. Play resets the counters and starts the ChangeFrame timer, and
 * ChangeFrame steps through the frames and counts passes until Stop runs. PlayAndMove also stores
 * a target object, and Stop then runs MoveGameobject before finishing. MoveGameobject moves and
 * rescales that object, destroys it and calls Stop again to finish. When playback finishes, the
 * objects in lstDestoty are destroyed and this object is deactivated, and it is also destroyed if
 * isDestory is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 动画播放控件，适用播放序列帧连续播放
/// </summary>
public class UISpritePlay : MonoBehaviour
{
    /// <summary>
    /// Number of full passes through the frames; zero or less keeps looping until Stop is called.
    /// </summary>
    public int Times = 1;
    /// <summary>
    /// Frames per second; Play clamps it to at least 1, so 10 gives an interval of 0.1 seconds.
    /// </summary>
    public int Framerate = 10;
    /// <summary>
    /// Frame sprites are looked up as NamePrefix followed by a 1-based index.
    /// </summary>
    public string NamePrefix = string.Empty;
    /// <summary>
    /// Each non-null entry is deactivated and destroyed when playback finishes, then the list is
    /// cleared.
    /// </summary>
    public List<GameObject> lstDestoty = new List<GameObject>();
    public bool AutoPlay = false;
    public bool isDestory = false;

    private UISprite spTexture;
    private bool bPlaying = false;

    /// <summary>
    /// Set only by PlayAndMove; while it is non-null, a normal Stop runs MoveGameobject instead of
    /// finishing at once.
    /// </summary>
    private GameObject mgoMove;
    private Vector3 mendpos;
    private float fMoveTime;
    private Vector3 mFScale;


    private int iAniIndex = 1;
    private int iAniAmount = 1;
    private int iCrrentTimes = 1;
    private float fInterval = 0.1f;

    private bool isPriex = true;

    public void Start()
    {
        if (AutoPlay)
        {
            Play();
        }
    }

    public void OnEnable()
    {
        if (AutoPlay)
        {
            Play();
        }
    }

    public void OnDisable()
    {
        // Passing true skips the move coroutine, since Unity cannot start a coroutine on an
        // inactive object.
        Stop(true);
    }

    public void Play(bool isPriex = true)
    {
        spTexture = gameObject.GetComponent<UISprite>();
        if (null != spTexture && null != spTexture.atlas)
        {
            iAniIndex = 1;
            iCrrentTimes = 1;
            fInterval = 1f / Mathf.Max(1, Framerate);
            // The frame count is the number of sprites in the whole atlas, not only those matching
            // NamePrefix.
            iAniAmount = spTexture.atlas.spriteList.Count;
            bPlaying = iAniAmount > 0;
            this.isPriex = isPriex;
            if (!bPlaying)
            {
                spTexture = null;
            }
            else
            {
                // Cancelling first keeps a repeated Play from stacking a second timer.
                CancelInvoke("ChangeFrame");
                InvokeRepeating("ChangeFrame", fInterval, fInterval);
            }
        }
    }

    public void Stop(bool bOnDisAble = false)
    {
        if (!bPlaying)
        {
            return;
        }
        CancelInvoke("ChangeFrame");
        if (!bOnDisAble && (null != mgoMove))
        {
            // bPlaying stays true while the coroutine runs; the coroutine clears mgoMove and calls
            // Stop again, which then takes the finishing branch.
            StartCoroutine(MoveGameobject());
        }
        else
        {
            // Cleared before SetActive(false), so the OnDisable call to Stop(true) that this
            // triggers returns at the guard.
            bPlaying = false;
            if (lstDestoty != null)
            {
                foreach (var item in lstDestoty)
                {
                    if (null != item)
                    {
                        item.SetActive(false);
                        GameObject.Destroy(item);
                    }
                }
                lstDestoty.Clear();
            }
            if (null != mgoMove)
            {
                GameObject.Destroy(mgoMove);
                mgoMove = null;
            }
            spTexture = null;
            gameObject.SetActive(false);
            if (isDestory && null != gameObject)
            {
                gameObject.SetActive(false);
                GameObject.Destroy(gameObject);
            }
        }
    }
    public bool IsPlaying()
    {
        return bPlaying;
    }

    void ChangeFrame()
    {
        if (!bPlaying || null == spTexture)
        {
            return;
        }
        // With 4 frames and Times 2, the index runs 2, 3, 4, wraps to 1 for pass 2, runs 2, 3, 4
        // again, and then Stop is called.
        if (iAniIndex >= iAniAmount)
        {
            if (Times <= 0 || iCrrentTimes < Times)
            {
                iAniIndex = 1;
                iCrrentTimes++;
            }
            else
            {
                Stop();
            }
        }
        else
        {
            iAniIndex++;
        }
        // Stop may have just cleared bPlaying, so the frame name is only written while still
        // playing.
        if (bPlaying)
        {
            spTexture.spriteName = (NamePrefix) + iAniIndex.ToString();
            if (isPriex)
            {
                spTexture.MakePixelPerfect();
            }
        }
    }

    void OnTimeOut()
    {
        Stop();
    }

    public void PlayAndMove(GameObject goMove, Vector3 endpos, float ftime, Vector3 fScale)
    {
        mgoMove = goMove;
        mendpos = endpos;
        fMoveTime = ftime;
        mFScale = fScale;
        Play(false);
    }

    IEnumerator MoveGameobject()
    {
        // Safety deadline in whole local seconds; with fMoveTime 0.5 it is CeilToInt(3) = 3
        // seconds from now.
        int AniEndTime = Mathf.CeilToInt((2 * fMoveTime) + 2) + Singleton<ServerTime>.Instance.CurLoaclSecond;

        var tDistance1 = Vector3.Distance(mgoMove.transform.localPosition, mendpos);
        // Distance per step. For example, 100 units over 0.5 seconds at a target frame rate of 30
        // gives about 6.67 units per step.
        var MoveSpeed1 = tDistance1 / fMoveTime / Application.targetFrameRate;

        Vector3 oldScale = mgoMove.transform.localScale;
        float xChangeScale = 0;
        float yChangeScale = 0;
        if (mFScale != oldScale)
        {
            var x = mFScale.x - oldScale.x;
            var y = mFScale.y - oldScale.y;
            xChangeScale = x / fMoveTime / Application.targetFrameRate;
            yChangeScale = y / fMoveTime / Application.targetFrameRate;
        }
        while ((AniEndTime - Singleton<ServerTime>.Instance.CurLoaclSecond) >= 0)
        {
            if ((mgoMove.transform.localPosition != mendpos))
            {
                mgoMove.transform.localPosition = Vector3.MoveTowards(mgoMove.transform.localPosition, mendpos, MoveSpeed1);
                mgoMove.transform.localScale = new Vector3(mgoMove.transform.localScale.x + xChangeScale, mgoMove.transform.localScale.y + yChangeScale, mgoMove.transform.localScale.z);
            }
            else
            {
                break;
            }
            // One step per target frame, so the whole move takes about fMoveTime seconds.
            yield return new WaitForSeconds(1.0f / Application.targetFrameRate);
        }
        yield return new WaitForSeconds(0.1f);
        if (null != mgoMove)
        {
            GameObject.Destroy(mgoMove);
            mgoMove = null;
        }
        Stop();
        yield break;
    }

}
