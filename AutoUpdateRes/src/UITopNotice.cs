/*
 * Shows a scrolling banner of broadcast notices. The static helpers find the banner under
 * Anchor_Center and queue a notice on it. Update pops one notice at a time and slides its label
 * from right to left over speed milliseconds, repeating repeat_num times. Stale notices are
 * dropped, both when added and when popped.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UITopNotice : UIForm 
{
	public UISprite spBg;
	public UILabel lbTxt;
	/// <summary>
	/// The notice being shown; null means idle, and Update then tries to pop the next one.
	/// </summary>
	private GameProtocol.Notice_BoardCast m_nbNow;
	private float m_fTxtX = 0;
	private long m_lStartTicks = 0;
	private Queue m_quNotice = new Queue();

    public static void AddNotice_Public(GameProtocol.Notice_BoardCast nb)
    {
        // Notices whose time is more than 10 behind CurServerTime are dropped.
        if (nb.time < Singleton<ServerTime>.Instance.CurServerTime - 10)
		{
		  	return;	
		}
		
		// If the banner is not in the hierarchy, the notice is silently discarded.
		GameObject goRoot = GameObject.Find ("Anchor_Center");
        if (goRoot == null)
        {
            return;
        }
        Transform trans = goRoot.transform.Find("UITopNotice");
        if (trans == null)
        {
            return;
        }
        GameObject target = trans.gameObject;
        if (target != null)
        {
            UITopNotice tn = target.GetComponent<UITopNotice>();
            if (tn != null)
            {
                tn.AddNotice(nb);
            }
        }
    }
    public static void AddNotice_GameTimer(string str)
    {
        GameObject goRoot = GameObject.Find("Anchor_Center");
        if (goRoot == null)
        {
            return;
        }
        Transform trans = goRoot.transform.Find("UITopNotice");
        if (trans == null)
        {
            return;
        }
        GameObject target = trans.gameObject;
        if (target != null)
        {
            UITopNotice tn = target.GetComponent<UITopNotice>();
            if (tn != null)
            {
                // A locally built notice makes one pass, with speed given in milliseconds per pass
                // and color -1, which decodes to opaque white.
                GameProtocol.Notice_BoardCast nb = new GameProtocol.Notice_BoardCast();
                nb.content = str;
                nb.repeat_num = 1;
                nb.speed = 3500;
                nb.sound_name = string.Empty;
                nb.color = -1;
                nb.color_bk = 0x4B04FF;
                nb.time = Singleton<ServerTime>.Instance.CurServerTime;
                tn.AddNotice(nb);
            }
        }
    }
	
	public static void AddNotice_PushMessage(string str)
    {
        GameObject goRoot = GameObject.Find("Anchor_Center");
        if (goRoot == null)
        {
            return;
        }
        Transform trans = goRoot.transform.Find("UITopNotice");
        if (trans == null)
        {
            return;
        }
        GameObject target = trans.gameObject;
        if (target != null)
        {
            UITopNotice tn = target.GetComponent<UITopNotice>();
            if (tn != null)
            {
                GameProtocol.Notice_BoardCast nb = new GameProtocol.Notice_BoardCast();
                nb.content = str;
                nb.repeat_num = 1;
                nb.speed = 5000;
                nb.sound_name = string.Empty;
                nb.color = -1;
                nb.color_bk = unchecked((int)0x802222FF);
                nb.time = Singleton<ServerTime>.Instance.CurServerTime;
                tn.AddNotice(nb);
            }
        }
    }
	
	public static void AddNotice_Career(string str)
    {
        GameObject goRoot = GameObject.Find("Anchor_Center");
        if (goRoot == null)
        {
            return;
        }
        Transform trans = goRoot.transform.Find("UITopNotice");
        if (trans == null)
        {
            return;
        }
        GameObject target = trans.gameObject;
        if (target != null)
        {
            UITopNotice tn = target.GetComponent<UITopNotice>();
            if (tn != null)
            {
                GameProtocol.Notice_BoardCast nb = new GameProtocol.Notice_BoardCast();
                nb.content = str;
                nb.repeat_num = 1;
                nb.speed = 5000;
                nb.sound_name = "career";
				
				nb.color = -1;
				nb.color_bk = 0x315C51FF;
				
                nb.time = Singleton<ServerTime>.Instance.CurServerTime;
                tn.AddNotice(nb);
            }
        }
    }
	
	

	public void Start() 
	{
		ShowIt(false);
	}
	
	public void ShowIt(bool b)
	{
		lbTxt.gameObject.SetActive(b);
		spBg.gameObject.SetActive(b);
	}
	
	public void AddNotice(GameProtocol.Notice_BoardCast nb)
	{
		m_quNotice.Enqueue(nb);
	}
	
	public bool PopNewNotice()
	{
		if (m_quNotice.Count <= 0)
		{
			return false;
		}
		
		// The queue is non-generic, so each entry is cast back to a notice.
		m_nbNow = (GameProtocol.Notice_BoardCast)m_quNotice.Dequeue();
		
		Vector2 vScreenWH = UIGame.GetScreenAdpWH();
		// The label starts at half the screen width, which is the right edge when the center is
		// the origin.
		m_fTxtX = vScreenWH.x/2f;
		float y = lbTxt.transform.localPosition.y;
		float z = lbTxt.transform.localPosition.z;
		lbTxt.transform.localPosition = new Vector3(m_fTxtX, y, z);
		lbTxt.text = m_nbNow.content;
		
		int iColor = m_nbNow.color;
		// Color is packed as R, G, B and A from the high byte down; for example, -1 becomes
		// 0xFFFFFFFF, so every channel is 1.
		float uiR = (((uint)(iColor) >> 24) & 0xFF) / 255f;
		float uiG = (((uint)(iColor) >> 16) & 0xFF) / 255f;
		float uiB = (((uint)(iColor) >> 8) & 0xFF) / 255f;
		float uiA = (((uint)(iColor)) & 0xFF) / 255f;
		lbTxt.color = new Color(uiR, uiG, uiB, uiA);
		
		iColor = m_nbNow.color_bk;
		uiR = (((uint)(iColor) >> 24) & 0xFF) / 255f;
		uiG = (((uint)(iColor) >> 16) & 0xFF) / 255f;
		uiB = (((uint)(iColor) >> 8) & 0xFF) / 255f;
		uiA = (((uint)(iColor)) & 0xFF) / 255f;
		spBg.color = new Color(uiR, uiG, uiB, uiA);
		
		if (m_nbNow.sound_name != string.Empty)
		{
            PubAudioPlayer.SoundPlay(m_nbNow.sound_name, PubAudioPlayer.ePubAudioType.ui2);
		}
		
		m_lStartTicks = System.DateTime.Now.Ticks;
		
		float len = lbTxt.width;
		// The pass time is stretched by label width, so 5000 ms with a 500-wide label on a
		// 1000-wide screen becomes 7500 ms; repeats reuse this value.
		float asp = (m_nbNow.speed * (1f + len / vScreenWH.x));
		m_nbNow.speed = (int)asp;
		return true;
	}
	
	public void Update() 
	{
		if (m_nbNow == null)
		{
			ShowIt(false);
			PopNewNotice();
            // A popped notice that is already stale is discarded before it is displayed.
            if (m_nbNow != null && m_nbNow.time < Singleton<ServerTime>.Instance.CurServerTime - 10)
			{
				m_nbNow = null;
				m_lStartTicks = 0;
			}
			return;
		}
		else
		{
			ShowIt(true);	
		}
		
		
		Vector2 vScreenWH = UIGame.GetScreenAdpWH();
		long nowTicks = System.DateTime.Now.Ticks;
		
		long deltaTicks = nowTicks - m_lStartTicks;
		
		// DateTime ticks are 100 ns, so speed * 10000 converts milliseconds to ticks.
		if (deltaTicks > m_nbNow.speed*10000)
		{
			m_fTxtX = vScreenWH.x/2f;
			// Each elapsed pass uses one repeat, and the scroll restarts from the right until none
			// remain.
			m_nbNow.repeat_num--;
			if (m_nbNow.repeat_num <= 0)
			{
				m_nbNow = null;
				m_lStartTicks = 0;
				return;
			}
			else
			{
				m_lStartTicks = System.DateTime.Now.Ticks;
				return;
			}
		}
		
		float per = (float)deltaTicks/(float)(m_nbNow.speed*10000);
		
		float len = lbTxt.width;
		float walkLen = vScreenWH.x+len;
		// The label travels screen width plus its own width; for a 1000 screen and a 500 label at
		// per 0.5, x = 500 - 750 = -250.
		m_fTxtX = vScreenWH.x/2f - walkLen*per;
		
		float y = lbTxt.transform.localPosition.y;
		float z = lbTxt.transform.localPosition.z;
		lbTxt.transform.localPosition = new Vector3(m_fTxtX, y, z);
	}
}
