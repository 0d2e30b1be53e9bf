/*
 * One remark-tag entry shown either in tag settings (UIType 0) or in the friend-remark filter
 * (UIType 1). It shows the tag colour and name, sends a rename request when editing ends, and
 * hands a selection back to goEvent.
 */
using UnityEngine;

public class UIColorTag_Item : MonoBehaviour
{
	public GameObject goEvent;
	public UISprite us_Color;
	public GameObject goInput;
	public UILabel ul_Num;
	public UIInput Input_TagName;

	private CfgDef.CFG_RemarkTag mTag; 

	private int UIType ;//0 标签详细设置  1 牌友备注

	void Start()
	{

	}

	void Update()
	{
	}

	public void Init(CfgDef.CFG_RemarkTag tag,int type,int num = 0)
	{
		mTag = tag;
		UIType = type ;

		us_Color.color = new Color (tag.m_R / 255f, tag.m_G / 255f, tag.m_B / 255f);
		Input_TagName.value = tag.m_TagName;
		// The NONE tag shows a fixed label and cannot be renamed: its colour, input collider and
		// input object are all turned off.
		if ((int)tag.m_Type == (int)CfgDef.RemarkTagType.NONE) {
			us_Color.gameObject.SetActive (false);
			Input_TagName.value = StringUtility.Localize (20000290, "无");
			BoxCollider box = Input_TagName.gameObject.GetComponent<BoxCollider> ();
			if (box) {
				box.enabled = false;
			}
			goInput.SetActive (false);
		}
		if (UIType == 1) {
			ul_Num.text = string.Format (StringUtility.Localize(50090002, "{0}人"),num);
		}
	}

	public void InputEnd()
	{
		// The limit is counted in bytes from LengthOfByte, not in characters.
		int len = StringUtility.LengthOfByte (Input_TagName.value);
		if (len > ((int)MAX_LENGTH.MAX_TAG_NAME_BYTE)) {
			UIMessageBox.ShowMessageOk (StringUtility.Localize(20000020, "提示"),StringUtility.Localize(50090003, "标签内容不能超过8个汉字，或16个英文字母"), null, null);
			return;
		}

		if (Singleton<WordFilterMgr>.Instance.IsFilted (Input_TagName.value, true)) {
			HUDInfo.ShowErrorMsg (StringUtility.Localize(50090004, "标签内容有非法字符,请检查后重新输入"));
			return;
		}
		UIWaitBlock.ShowUI (StringUtility.Localize(50090005, "修改标签名称..."), (float)(MAX_TIME.NET_TIME), true, false);
		// The tag type is sent as the tag id; the cached name changes only when OnRevise receives
		// a matching id.
		GameProtocol.SetRemarksTag_Req req = new GameProtocol.SetRemarksTag_Req (){
			tag_id = (int)mTag.m_Type,
			tag_name = Input_TagName.value
		};
		
		NetUtility.Send<GameProtocol.SetRemarksTag_Req> (req);
	}

	public void OnRevise(int id)
	{
		if ((int)mTag.m_Type == id) {
			mTag.m_TagName = Input_TagName.value;
			Debug.Log ("----------:" + mTag.m_TagName);
		}
	}

	public void SelectTag()
	{
		// In settings mode, goEvent gets LoadTag and then CloseTagManager by SendMessage. In the
		// other mode, UIRemarks is called directly.
		if (UIType == 0) {
			goEvent.SendMessage ("LoadTag", mTag.m_Type);
			goEvent.SendMessage ("CloseTagManager");
		} else {
			UIRemarks remarks = goEvent.GetComponent<UIRemarks> ();
			if (remarks) {
				remarks.TotleSeanch (1, mTag.m_Type);
			}
		}
	}
}
