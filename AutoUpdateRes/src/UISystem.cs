using UnityEngine;

/// <summary>
/// Always-present system layer under Anchor_Center: flags a right swipe as a back gesture
/// (isGesture, consumed by the form that reads it) and shows whether pings still come back.
/// </summary>
public class UISystem : MonoBehaviour
{
    public bool isGesture = false;      //是否有返回手势
    public UISprite spPing;

    Vector3 v3TouchStart;
    bool isTouching = false;
    float fLastPingTime = 0;

    void Update()
    {
        // A horizontal drag to the right of more than a fifth of the screen counts as back.
        if (Input.GetMouseButtonDown(0))
        {
            isTouching = true;
            v3TouchStart = Input.mousePosition;
        }
        else if (isTouching && Input.GetMouseButtonUp(0))
        {
            isTouching = false;
            Vector3 v3Move = Input.mousePosition - v3TouchStart;
            if (v3Move.x > Screen.width / 5 && Mathf.Abs(v3Move.y) < Mathf.Abs(v3Move.x) / 2)
            {
                isGesture = true;
            }
        }
        // No ping answer for ten seconds shows the weak-signal picture.
        if (fLastPingTime > 0 && Time.realtimeSinceStartup - fLastPingTime > 10)
        {
            spPing.spriteName = "ping_3";
        }
    }

    /// <summary>
    /// Called when CPing_Res arrives.
    /// </summary>
    public void RushPingPic()
    {
        fLastPingTime = Time.realtimeSinceStartup;
        spPing.spriteName = "ping_1";
    }
}
