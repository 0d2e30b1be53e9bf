/*
 * Runs chip and widget animations as coroutines and Invoke calls on one persistent instance; Awake
 * stores the newest instance statically and keeps it across scene loads. The static entry points
 * act through that instance and do nothing when none exists. Each move, scale, enlarge, shake or
 * two-leg loop steps at fixed intervals until it reaches its target or a shared bool flag is
 * cleared. All of these except the two-leg move then run a callback, and both move variants
 * destroy the moved object. PlayChipMove instead passes the work to a MoveAnimation component and
 * MyAnimationMgr.
 */
using UnityEngine;
using System.Collections;

public class UIAnim : MonoBehaviour {

	private static UIAnim _instance = null;


	/// <summary>
	/// Run flag for ObjMove: clearing it through StopAnim ends every running move on its next step,
	/// and cleanup and callbacks still run afterwards.
	/// </summary>
	public bool isMoveing = false;

	/// <summary>
	/// Run flags for the scale, enlarge and shake loops; the enlarge and shake loops set theirs to
	/// true when they start, and ObjScale resets isScale when it ends.
	/// </summary>
	public bool isScale = true;
	public bool isScaleEnlarge = true;
	public bool isShake = true;


	void Awake() {

		_instance = this;

		DontDestroyOnLoad(this.gameObject); 
	}

	void OnDestroy()
	{
		// Cleared only if it still points at this object, so destroying an older instance does not
		// drop a newer one.
		if( this == _instance)
		{
			_instance = null;
		}
	}
    /// <summary>
    /// 动画曲线移动、缩放
    /// </summary>
    public static void PlayChipMove(GameObject MoveObj, GameObject baseObj, Vector3 end,CfgDef.PlayChipCallBack Callback, float time = 0.5f, bool isRotate = false, bool isFade = false, bool isghosting = false,float fwaittime = 0f,bool isMoveBack = false, CfgDef.EnmSoundType soundtype = CfgDef.EnmSoundType.NONE )
	{
		// Reuses the object's MoveAnimation if it has one, enables it and registers it with
		// MyAnimationMgr.
		MoveAnimation info = MoveObj.GetComponent<MoveAnimation>();
		if (info == null)
		{
			info = MoveObj.AddComponent<MoveAnimation>(); 
		}
		info.enabled = true;

		info.ShowAnimtion(MoveObj, end, time, Callback, isRotate, isFade, isghosting, fwaittime, soundtype);

		Singleton<MyAnimationMgr>.Instance.AddAni(info);

	}


    /// <summary>
    /// 动画移动
    /// </summary>
    private void ChipMove(GameObject MoveObj, GameObject baseObj, Vector3 end,CfgDef.PlayChipCallBack Callback, float time = 0.5f, bool isRotate = false, bool isFade = false, bool isghosting = false,float fwaittime = 0f,bool isMoveBack = false, CfgDef.EnmSoundType soundtype = CfgDef.EnmSoundType.NONE)
	{
		isMoveing = true;
		// Deadline in whole seconds of local server time: time 0.5 with no wait gives now +
		// ceil(2.5) = now + 3, so a move that never reaches its end still stops.
		int iAniEndTime = Singleton<ServerTime>.Instance.CurLoaclSecond + Mathf.CeilToInt(time + fwaittime + 2f);
		StartCoroutine(ObjMove(iAniEndTime, MoveObj, baseObj, end, Callback, time, isRotate, isFade, isghosting,fwaittime,isMoveBack,  soundtype));
	}


	public static void StopAnim()
	{
		if (_instance == null)
		{
			return ;
		}
		_instance.isMoveing = false;
	}


	public static bool isMovePlayEd()
	{
		if (_instance == null)
		{
			return false;
		}
		return _instance.isMoveing;
	}

    /// <summary>
    /// 动画移动异步执行
    /// </summary>
    IEnumerator ObjMove(int iAniEndTime, GameObject MoveObj, GameObject baseObj, Vector3 end,CfgDef.PlayChipCallBack Callback, float time = 0.5f, bool isRotate = false, bool isFade = false, bool isghosting = false,float fwaittime = 0f,bool isMoveBack = false, CfgDef.EnmSoundType soundtype = CfgDef.EnmSoundType.NONE )
	{
        // The delay is skipped when the room has animations turned off.
        if (fwaittime != 0 && Singleton<RoomMgr>.Instance.isShowAnition )
        {
            yield return new WaitForSeconds(fwaittime);
        }
        
		switch (soundtype)
		{
			case CfgDef.EnmSoundType.DEAL:
				PubAudioPlayer.SoundPlay("dealhand", PubAudioPlayer.ePubAudioType.pub);
				break;
			default:
				break;
		}
		
		// A destroyed object ends the coroutine before cleanup, so the callback is not called in
		// that case.
		if (MoveObj == null)
		{
			yield break;
		}
		UISprite[] arrsp = new UISprite[0];

		UISprite sptemp = MoveObj.GetComponent<UISprite>();

		UISprite[] arrSpChild = new UISprite[0];

		if (sptemp != null)
		{
			sptemp.alpha = 1;
		}
		else
		{
			arrSpChild = MoveObj.GetComponentsInChildren<UISprite>(true);
		}

		// Ghost trails need a UISprite on the moved object itself: six copies go under baseObj's
		// parent at the same spot, each one depth lower and fainter, with alpha from 0.9 down to
		// 0.4.
		if (isghosting && sptemp != null)
		{
			arrsp = new UISprite[6];
			for (int scount = 0; scount < 6; scount++)
			{
				GameObject MoveObjClone = GameObject.Instantiate(MoveObj) as GameObject;
				MoveObjClone.transform.parent = baseObj.transform.parent.transform;
				MoveObjClone.transform.localPosition = MoveObj.transform.localPosition;
				MoveObjClone.transform.localRotation = Quaternion.identity;
				MoveObjClone.transform.localScale = MoveObj.transform.localScale;
				
				UISprite spMoveClone = MoveObjClone.GetComponent<UISprite>();
				spMoveClone.depth = sptemp.depth - scount - 1;
				spMoveClone.alpha = 1f - 0.1f*(scount + 1);
				arrsp[scount] = spMoveClone;
			}
		}
		
		float tDistance = Vector3.Distance(MoveObj.transform.localPosition, end);
		// Per-step distance at the target frame rate: 300 units over 0.5 s at 30 fps moves 300 /
		// 0.5 / 30 = 20 units each step.
		float MoveSpeed = tDistance / time / Application.targetFrameRate;
		float FadeSpeed = 1.0f / time / Application.targetFrameRate;

		float MoveSpeed1 = 0f; float MoveSpeed2 = 0f; float MoveSpeed3 = 0f; float MoveSpeed4 = 0f; float MoveSpeed5 = 0f; float MoveSpeed6 = 0f;
		float fDtime = 1f / Application.targetFrameRate;
		if (isghosting)
		{
			// Ghost k starts k steps late but divides by a time k frames shorter, so it moves
			// faster and closes the gap: for k = 1 in the example above, 300 / 0.4667 / 30 ≈ 21.4
			// units per step.
			MoveSpeed1 = tDistance / (time - 1f*fDtime) / Application.targetFrameRate;
			MoveSpeed2 = tDistance / (time - 2f*fDtime) / Application.targetFrameRate;
			MoveSpeed3 = tDistance / (time - 3f*fDtime) / Application.targetFrameRate;
			MoveSpeed4 = tDistance / (time - 4f*fDtime) / Application.targetFrameRate;
			MoveSpeed5 = tDistance / (time - 5f*fDtime) / Application.targetFrameRate;
			MoveSpeed6 = tDistance / (time - 6f*fDtime) / Application.targetFrameRate;
		}
		int i = 0;

		// isMoveing must be true before the loop starts, as ChipMove sets it; the loop also ends
		// when the deadline passes, the object is gone, the room turns animations off or the end
		// point is reached.
		while (isMoveing && (iAniEndTime - Singleton<ServerTime>.Instance.CurLoaclSecond) >= 0) 
		{
			if (MoveObj == null)
			{
				break;
			}

            //如果是筹码兑换 弹回账户这个动画了 则立即结束
            if (!Singleton<RoomMgr>.Instance.isShowAnition)
            {
                break;
            }

			MoveObj.transform.localPosition = Vector3.MoveTowards(MoveObj.transform.localPosition, end, MoveSpeed);
			if (isRotate)
			{
				MoveObj.transform.Rotate(0, 0, MoveSpeed);
			}

			if (isghosting && arrsp.Length == 6)
			{
				if (i >= 1)
				{
					arrsp[0].gameObject.transform.localPosition = Vector3.MoveTowards(arrsp[0].gameObject.transform.localPosition, end, MoveSpeed1);
					
				}
				if (i >= 2)
				{
					arrsp[1].gameObject.transform.localPosition = Vector3.MoveTowards(arrsp[1].gameObject.transform.localPosition, end, MoveSpeed2);
				}

				if (i >= 3)
				{
					arrsp[2].gameObject.transform.localPosition = Vector3.MoveTowards(arrsp[2].gameObject.transform.localPosition, end, MoveSpeed3);
				}

				if (i >= 4)
				{
					arrsp[3].gameObject.transform.localPosition = Vector3.MoveTowards(arrsp[3].gameObject.transform.localPosition, end, MoveSpeed4);
				}

				if (i >= 5)
				{
					arrsp[4].gameObject.transform.localPosition = Vector3.MoveTowards(arrsp[4].gameObject.transform.localPosition, end, MoveSpeed5);
				}
				
				if (i >= 6)
				{
					arrsp[5].gameObject.transform.localPosition = Vector3.MoveTowards(arrsp[5].gameObject.transform.localPosition, end, MoveSpeed6);
				}
			}

			
			if (isFade)
			{
				if (sptemp != null)
				{
					float fspeed = FadeSpeed;
					// Fading runs at half speed while alpha is above 0.5 and at full speed below
					// it.
					if (sptemp.alpha > 0.5f)
					{
						sptemp.alpha -= (fspeed / 2.0f);
					}
					else
					{
						sptemp.alpha -= (fspeed);	
					}
				}
				else if (arrSpChild.Length > 0)
				{
					float fspeed = FadeSpeed;
					// When the object has no sprite of its own, all child sprites fade together,
					// paced by the first child's alpha.
					if (arrSpChild[0] != null && arrSpChild[0].alpha > 0.5f)
					{
						for (int j = 0; j < arrSpChild.Length; j++)
						{
							if (arrSpChild[j] != null)
							{
								arrSpChild[j].alpha -= (fspeed / 2.0f);
							}
						}
					}
					else
					{
						for (int j = 0; j < arrSpChild.Length; j++)
						{
							if (arrSpChild[j] != null)
							{
								arrSpChild[j].alpha -= (fspeed);
							}
						}
					}
				}
			}
			
			if (MoveObj.transform.localPosition == end)
			{
				break;
			}

			i++;

			yield return new WaitForSeconds(1f / Application.targetFrameRate);
		}

        // However the loop ended, the moved object and any ghosts are destroyed before the
        // callback runs.
        if (MoveObj)
		{
			MoveObj.SetActive(false);
			GameObject.Destroy(MoveObj);
		}
		
		if (arrsp.Length > 0)
		{
			for (int ic = 0; ic < arrsp.Length; ic++)
			{
				if (arrsp[ic] != null && arrsp[ic].gameObject != null)
				{
					
					arrsp[ic].gameObject.SetActive(false);
					GameObject.Destroy(arrsp[ic].gameObject);
				}                
			}
		}
		
		if (Callback != null)
		{
			Callback();
		}
	
	}


    /// <summary>
    /// 缩小
    /// </summary>
	public void PlayChipScale(GameObject ScaleObj,CfgDef.PlayChipCallBack Callback)
    {
        if (!ScaleObj)
        {
            return;
        }
        StartCoroutine(ObjScale(ScaleObj, Callback,2f));
    }


    /// <summary>
    /// 放大
    /// </summary>
    IEnumerator ObjScale(GameObject ScaleObj, CfgDef.PlayChipCallBack Callback,float ScaleN, float time = 1f, bool isFade = true)
    {
        // The object is doubled at once and then stepped back to its original scale while fading
        // in from alpha 0; scale 1 goes from 2 to 1 in steps of 1 / 1 / 30 ≈ 0.033 every 0.03 s,
        // about 30 steps.
        ScaleObj.transform.localScale *= ScaleN;
        Vector3 tempScaleStart = ScaleObj.transform.localScale;
        Vector3 tempScaleEnd = ScaleObj.transform.localScale / ScaleN;
        // The object must carry a UISprite, which is used without a null check.
        UISprite usScaleO = ScaleObj.GetComponent<UISprite>();

        if (isFade)
        {
            usScaleO.alpha = 0f;
        }

        float xDistance = tempScaleStart.x - tempScaleEnd.x;
        float yDistance = tempScaleStart.y - tempScaleEnd.y;
        float xMoveSpeed = xDistance / time / 30;
        float yMoveSpeed = yDistance / time / 30;
        float FadeSpeed = 1.0f / time / 30;
        while (isScale)
        {
            ScaleObj.transform.localScale -= new Vector3(xMoveSpeed, yMoveSpeed,0);
            if (usScaleO.alpha < 1f && isFade)
            {
                usScaleO.alpha += FadeSpeed;
            }
            
            // Only the x scale is tested; y shrinks at its own rate, computed from the same start
            // and end.
            if (ScaleObj.transform.localScale.x <= tempScaleEnd.x)
            {
                break;
            }

            yield return new WaitForSeconds(0.03f);
        }
        
        Callback();
        isScale = true;
        yield return null;
    }


    /// <summary>
    /// 扩大
    /// </summary>
    public void PlayChipScaleEnlarge(GameObject ScaleEnlargeObj, CfgDef.PlayChipCallBack Callback)
    {
        if (!ScaleEnlargeObj)
        {
            return;
        }
        StartCoroutine(ObjScaleEnlarge(ScaleEnlargeObj, Callback, 2f,0.5f));
    }


    /// <summary>
    /// 具体动画
    /// </summary>
    IEnumerator ObjScaleEnlarge(GameObject ScaleObj, CfgDef.PlayChipCallBack Callback, float ScaleN,float time = 0.5f, bool isFade = true)
    {
        isScaleEnlarge = true;
        Vector3 tempScaleStart = ScaleObj.transform.localScale;
        // Grows to twice the current scale while fading out: scale 1 goes to 2 in steps of 1 / 0.5
        // / 30 ≈ 0.067 every 0.03 s, about 15 steps, and x and y both grow by the x step.
        Vector3 tempScaleEnd = ScaleObj.transform.localScale * ScaleN;
        UISprite usScaleO = ScaleObj.GetComponent<UISprite>();

        float tDistance = (tempScaleEnd.x - tempScaleStart.x);
        float MoveSpeed = tDistance / time / 30;
        float FadeSpeed = 1.0f / time / 30;
        while (isScaleEnlarge)
        {
            ScaleObj.transform.localScale += new Vector3(MoveSpeed, MoveSpeed, 0);
            if(usScaleO.alpha > 0f && isFade)
            {
                usScaleO.alpha -= FadeSpeed;
            }
            
            if (ScaleObj.transform.localScale.x >= tempScaleEnd.x)
            {
                break;
            }

            yield return new WaitForSeconds(0.03f);
        }
        
        Callback();
        yield return null;
    }


    /// <summary>
    /// 颠簸动画 
    /// </summary>
    public void PlayChipShake(GameObject ShakeObj, CfgDef.PlayChipCallBack Callback)
    {
        if (!ShakeObj)
        {
            return;
        }
        StartCoroutine(ObjShake(ShakeObj, Callback,0.5f));
    }


    /// <summary>
    /// 颠簸动画
    /// </summary>
    IEnumerator ObjShake(GameObject ShakeObj, CfgDef.PlayChipCallBack Callback, float time = 0.5f, float extent = 8f, bool isFade = true)
    {
        isShake = true;
        Vector3 startPosition = ShakeObj.transform.localPosition;
        while (isShake)
        {
            // Each pass schedules another StopShake; the earliest one fires about time seconds
            // after the start and ends the loop.
            this.Invoke("StopShake", time);
            ShakeObj.transform.localPosition = startPosition;
            // Each pass jumps from the start point by -1, 0 or 1 times extent on each axis, since
            // the integer Random.Range excludes its upper bound.
            ShakeObj.transform.localPosition = ShakeObj.transform.localPosition + new Vector3(Random.Range(-1,2),Random.Range(-1,2),0f) * extent;
            yield return new WaitForSeconds(0.03f);
        }

        ShakeObj.transform.localPosition = startPosition;
        Callback();
        yield return null;
    }


    public void StopShake()
    {
        isShake = false;
    }

    #region    创建更多的对象返回数组
    /// <summary>
    /// 创建更多的对象返回数组
    /// </summary>
    /// <param name="selfObj">原对象</param>
    /// <param name="space">间距</param>
    /// <param name="pivot">-1 从左边起始 0 中间起 1 右边开始</param>
    public GameObject[] CreateMoreObj(GameObject selfObj,GameObject selfBaseObj,int CreNum, bool isChangePos = false, int space = 5, int pivot = 0) {
   
        // The source needs a UISprite; its width plus space is the step between copies.
        UISprite selfObjSprite = selfObj.GetComponent<UISprite>();

        float localPosX = 0f;
        if (pivot == -1)
        {
            localPosX = selfObj.transform.localPosition.x;
        }
        else if (pivot == 0)
        {
            // With width 100, space 5 and 3 copies the row spans 3 * 105 - 5 = 310, so pivot 0
            // starts at x + 50 - 155 = x - 105 and centers the copies on the original.
            localPosX = selfObj.transform.localPosition.x + (selfObjSprite.width / 2) - ((selfObjSprite.width + space) * (CreNum) - space) / 2;
        }
        else
        {
            // Any pivot other than -1 or 0 ends the row at the original: x + 100 - 310 = x - 210,
            // then x - 105, then x.
            localPosX = selfObj.transform.localPosition.x + (selfObjSprite.width) - ((selfObjSprite.width + space) * (CreNum) - space); 
        }

        // The template is hidden before cloning, so each copy stays inactive until its
        // SetActive(true) below.
        selfObj.SetActive(false);

        GameObject[] arrObj = new GameObject[CreNum];

		for (int i = 0; i < CreNum; i++)
		{
            GameObject temp = GameObject.Instantiate(selfObj) as GameObject;
            temp.transform.parent = selfBaseObj.transform;
            temp.transform.localPosition = new Vector3(localPosX, selfObj.transform.localPosition.y, selfObj.transform.localPosition.z);
            temp.transform.localRotation = Quaternion.identity;
            temp.transform.localScale = selfObj.transform.localScale;
            temp.SetActive(true);
            localPosX += selfObjSprite.width + space;

			arrObj[i] = temp;
		}
        return arrObj;
    }
    #endregion

    #region 设置没有的对象
    /// <summary>
    /// 设置没有数据的提示
    /// </summary>
    /// <param name="CurListNum">当前对象数量</param>
    /// <returns>返回高度</returns>
    public int UpdateNoneObj(int CurListNum,UIGrid grid, GameObject NoneInfo, int box_z = 0) 
    {
        // The grid's parent must hold the UIPanel whose clip height (w) is the visible height.
        UIPanel uip = grid.gameObject.transform.parent.GetComponent<UIPanel>();
        Vector4 finalClipRegion = uip.finalClipRegion;//获取显示的范围
        int spriteHight = 0;

        float CurListH = CurListNum * grid.cellHeight;
        // The placeholder fills the space below the rows less 5: clip height 800 with 5 rows of
        // 100 gives 800 - 500 - 5 = 295.
        if (CurListH < finalClipRegion.w)
        {
            NoneInfo.SetActive(true);

            // Needs a child named BG with a UISprite, and a BoxCollider on the placeholder itself;
            // the collider width is fixed at 640.
            Transform tsBG = NoneInfo.transform.FindChild("BG");
            UISprite spNoneInfoBg = tsBG.GetComponent<UISprite>();

            spNoneInfoBg.height = (int)(finalClipRegion.w - CurListH - 5);
            spriteHight = spNoneInfoBg.height;
            BoxCollider box_NoneInfo = NoneInfo.GetComponent<BoxCollider>();
            
            Vector3 tep = box_NoneInfo.size;
            tep.x = 640;
            tep.y = finalClipRegion.w - CurListH - 5;
            box_NoneInfo.size = tep;

            Vector3 tep1 = box_NoneInfo.center;
            // Setting the center half the height below BG's y puts the collider's top at BG's
            // position, so a height of 295 gives BG y - 147.5.
            tep1.y = tsBG.localPosition.y - (finalClipRegion.w - CurListH - 5) / 2;
            tep1.z = box_z;

            box_NoneInfo.center = tep1;


        }
        else
        {
            NoneInfo.SetActive(false);
        }

        this.uiGrid = grid;

        // The grid is stored and repositioned by name after 0.05 s, so only the last grid passed
        // gets the delayed refresh.
        this.Invoke("OnUpdateGrid", 0.05f);

        return spriteHight;
    }
    UIGrid uiGrid;

    /// <summary>
    /// 更新网格重新计算整个网格的大小
    /// </summary>
    public void OnUpdateGrid()
    {
        if (uiGrid)
        {
            uiGrid.Reposition();
        }
    }


    /// <summary>
    /// 设置没有数据的提示
    /// </summary>
    public void UpdateNoneObj1(float CurListH, Vector4 uip, GameObject NoneInfo, int box_z = 1)
    {
        Vector4 finalClipRegion = uip;//获取显示的范围

        float CurListH1 = CurListH;

        if (CurListH1 < finalClipRegion.w)
        {
            NoneInfo.SetActive(true);

            Transform tsBG = NoneInfo.transform.FindChild("BG");
            UISprite spNoneInfoBg = tsBG.GetComponent<UISprite>();

            int heith = spNoneInfoBg.height;
            // Unlike UpdateNoneObj, the caller supplies the list height and clip region, and no
            // 5-unit margin is taken off.
            heith = (int)(finalClipRegion.w - CurListH1);
            spNoneInfoBg.height = heith;


            BoxCollider box_NoneInfo = NoneInfo.GetComponent<BoxCollider>();

            Vector3 tep = box_NoneInfo.size;


            bool isDirection = false;
            float heihtDis = 0f;

            if (box_NoneInfo.size.y <= heith)
            {
                isDirection = true;
                heihtDis = heith - box_NoneInfo.size.y;
            }
            else
            {
                heihtDis = box_NoneInfo.size.y - heith;
            }

            tep.y = heith;//reset heigh new
            box_NoneInfo.size = tep;

            // Shifting the center by half the size change keeps the collider's top edge fixed:
            // growing from 200 to 300 moves the center down 50, so the top stays at the old center
            // + 100.
            float newPos = heihtDis / 2;
            if (isDirection)
            {
                newPos = -newPos;
            }


            box_NoneInfo.center = new Vector3(box_NoneInfo.center.x, box_NoneInfo.center.y + newPos, box_NoneInfo.center.z);
        }
        else
        {
            NoneInfo.SetActive(false);
        }
    }
    #endregion


    #region 简单的移动对象
    public static void PlayerPosMove(GameObject goMove1, Vector3 end2, Vector3 end3, float ftime = 0.5f)
    {
        if (_instance == null)
        {
            return;
        }

        _instance.StartMovePos(goMove1, end2, end3, ftime);
    }
    /// <summary>
    /// One flag shared by every MovePos run; MovePosEnd clears it and ends them all, and each then
    /// destroys its object.
    /// </summary>
    bool isMovePos = false;
    void StartMovePos(GameObject goMove1, Vector3 end2, Vector3 end3, float ftime)
    {
        isMovePos = true;
        StartCoroutine(MovePos(goMove1, end2, end3, ftime));
    }

    IEnumerator MovePos(GameObject goMove1, Vector3 end2, Vector3 end3, float ftime)
    {

        float tDistance1 = Vector3.Distance(goMove1.transform.localPosition, end2);
        float tDistance2 = Vector3.Distance(end2, end3);
        // Each leg takes half of ftime: 200 units to end2 with ftime 0.5 at 30 fps moves 200 /
        // 0.25 / 30 ≈ 26.7 units per step.
        float MoveSpeed1 = tDistance1 / (ftime / 2) / Application.targetFrameRate;
        float MoveSpeed2 = tDistance2 / (ftime / 2) / Application.targetFrameRate;

        while (isMovePos)
        {
            if (goMove1.transform.localPosition == end2)
            {
                break;
            }
            goMove1.transform.localPosition = Vector3.MoveTowards(goMove1.transform.localPosition, end2, MoveSpeed1);
            yield return new WaitForSeconds(1.0f / Application.targetFrameRate);
        }

        while (isMovePos)
        {
            if (goMove1.transform.localPosition == end3)
            {
                break;
            }
            goMove1.transform.localPosition = Vector3.MoveTowards(goMove1.transform.localPosition, end3, MoveSpeed2);
            yield return new WaitForSeconds(1.0f / Application.targetFrameRate);
        }


        if (goMove1 != null)
        {
            goMove1.SetActive(false);
            GameObject.Destroy(goMove1);
        }
        isMovePos = false;
    }

    public static void MovePosEnd()
    {
        if (_instance == null)
        {
            return;
        }
        _instance.isMovePos = false;
    }


    #endregion

}
