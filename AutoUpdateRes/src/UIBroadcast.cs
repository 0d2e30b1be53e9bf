/*
 * Shows a broadcast notice from a JSON array: the first entry's title and content fill the labels,
 * and an empty array closes the window at once. Both that path and OnClose set
 * UILogin.bCloseedShowBroadCast.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 提示广播MOTD
/// </summary>
public class UIBroadcast : UIForm
{
	public UILabel txtTitle;
	public UILabel txtContent;
	
	public void ParseAndShowJson(string json)
	{
		List<object> listObj = MiniJSON.Json.Deserialize(json) as List<object>;
		if (listObj.Count == 0)
		{
			UILogin.bCloseedShowBroadCast = true;
			Singleton<UIFormManager>.Instance.HideUIForm(this, ShowHideDirection.none, false);
			return;
		}

		string strTitle = string.Empty;
		string strContent = string.Empty;

		// A missing title or content key leaves that label empty, and entries after the first are
		// not shown.
		Dictionary<string, object> dic = listObj[0] as Dictionary<string, object>;
		if (dic.ContainsKey("title"))
		{
			strTitle = dic["title"].ToString();
		}
		if (dic.ContainsKey("content"))
		{
			strContent = dic["content"].ToString();
		}

		if (txtTitle)
		{
			txtTitle.text = strTitle;
		}
		if (txtContent)
		{
			// A '|' in the content becomes a line break.
			string strTemp = strContent.Replace('|', '\n');
			txtContent.text = strTemp;
		}
	}


	public override void OnClose()
	{
		UILogin.bCloseedShowBroadCast = true;
		base.OnClose();
	}

}
