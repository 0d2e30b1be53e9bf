/*
 * Fills one prize-table row with a rank or rank range, a payout and a gold or points icon, plus an
 * optional note the player can edit. The payout comes from a total pool and a share stored in
 * thousandths of a percent. SetInfo builds the row and returns what the row pays across its ranks.
 * ResetReward later rewrites only the payout text. An edited note returns through OnEditComplete,
 * which updates the label and writes the note into RewardTable at the index saved by SetInfo.
 * Table layout refreshes are delayed 0.05 s by Invoke.
 */
using UnityEngine;

public class SNGRewardItem : MonoBehaviour
{
	public UISprite spRank;
	public UILabel lbRank;
	public UISprite spCostType;
	public UILabel lbDis;
	public UILabel lbCustom;
	public GameObject goFill;
	public UISprite goLine;
	public UISNGRewardTable RewardTable;
	public UITable TotleTable;
	public BoxCollider bcSrollView;
	private string strCustomDis = string.Empty;
	/// <summary>
	/// Row index from SetInfo, used to write an edited note back into RewardTable; it is -1 until
	/// SetInfo runs.
	/// </summary>
	private int iDisIDX = -1;

	public long SetInfo(CfgDef.CFG_SNGBonus conf, string strDis, int iLastRank, int iIDX, long iTotolCost, bool bGold, bool bShowPoint)
	{
		bShowPoint = true;
		long iCheck = 0;
		strCustomDis = strDis;
		iDisIDX = iIDX;
		if (bGold)
		{
			spCostType.spriteName = "gold";

		}
		else
		{
			spCostType.spriteName = "integral";
		}
		
		if (lbCustom!=null)
		{
			if (string.IsNullOrEmpty(strDis))
			{//自定义备注
				lbCustom.gameObject.SetActive(false);
				goFill.gameObject.SetActive(false);
				lbCustom.text = strDis;
				lbCustom.spacingY = 0;
			}
			else
			{
				lbCustom.text = string.Format(StringUtility.Localize(20000364, "备注：{0}"), strDis);
				lbCustom.gameObject.SetActive(true);
				goFill.gameObject.SetActive(true);
				lbCustom.spacingY = lbCustom.fontSize / 2;
			}
			
		}


		if (lbDis!=null)
		{
			// The share is in thousandths of a percent: a pool of 10000 with m_Reward 25000 gives
			// 10000 * 25000 / 100000 = 2500 per rank, shown as "2500 (25%)".
			long iTemp = (long)(iTotolCost * conf.m_Reward / 100000.0);
			// The row total is the per-rank amount times the number of ranks covered, e.g. ranks 4
			// to 6 give 3 * 2500 = 7500; it stays 0 when lbDis is not assigned.
			iCheck =  iTemp * (conf.m_RankNum - iLastRank + 1);

			if (bShowPoint)
			{
				lbDis.text = StringUtility.ToCurrency(iTemp) + " (" + conf.m_Reward / 1000.0 + "%)";
			}
			else
			{

				lbDis.text = StringUtility.ToCurrency(iTemp);
			}
			
		}


		if (iLastRank == conf.m_RankNum)
		{
			lbRank.text = iLastRank.ToString();

			// Ranks 1 to 3 show a medal sprite instead of the number, and only rank 1 also hides
			// the divider line.
			if (iLastRank == 1)
			{
				spRank.gameObject.SetActive(true);
				lbRank.gameObject.SetActive(false);
				spRank.spriteName = "reward_no1";
				goLine.alpha = 0f;
			}
			else if (iLastRank == 2)
			{
				spRank.gameObject.SetActive(true);
				lbRank.gameObject.SetActive(false);
				spRank.spriteName = "reward_no2";
			}
			else if (iLastRank == 3)
			{
				spRank.gameObject.SetActive(true);
				lbRank.gameObject.SetActive(false);
				spRank.spriteName = "reward_no3";
			}
			else
			{
				spRank.gameObject.SetActive(false);
				lbRank.gameObject.SetActive(true);
				//修改数字显示
				lbRank.text = iLastRank.ToString();
			}
		}
		else if (iLastRank < conf.m_RankNum)
		{
			spRank.gameObject.SetActive(false);
			lbRank.gameObject.SetActive(true);

			string str1 = iLastRank.ToString();
			string str2 = conf.m_RankNum.ToString();

			// Left-pads the lower rank with spaces to the digit count of the upper one, so 4 and
			// 10 become " 4-10".
			int iLengthDis = str2.Length - str1.Length;
			string str = string.Empty;
			for (int i = 0; i < iLengthDis; i++)
			{
				str += " ";
			}
			str = str + str1 + "-" + str2;

			lbRank.text = str;

			// Subtracting the padding leaves the length of the bare range, so " 4-10" counts as 4
			// and gets font size 23.
			iLengthDis = str.Length - iLengthDis;
			//其他最多3位显示
			if (iLengthDis <= 3)
			{
				lbRank.fontSize = 26;
			}
			else if (4 <= iLengthDis && iLengthDis <= 5)
			{
				lbRank.fontSize = 23;
				lbRank.width = 64;
				lbRank.height = 25;
			}
			else
			{
				lbRank.fontSize = 20;
				lbRank.width = 84;
				lbRank.height = 21;
			}
		}
		//超出总人数的去除
		else
		{
			//去除
			this.gameObject.SetActive(false);
		}



		//刷新
		this.Invoke("RefreshTable", 0.05f);

		return iCheck;
	}


	public void OnClickEditCustomDIS()
	{
		UIPublicInput.ShowInput(this.gameObject, "OnEditComplete", strCustomDis, StringUtility.Localize(21000009, "请输入自定义奖励描述"), lbRank.text);
	}


	public void OnEditComplete(string strNewDIS)
	{
		// An unchanged note returns early, so the table entry and its filling are not touched.
		if (strCustomDis == strNewDIS)
		{
			return ;
		}
		strCustomDis = strNewDIS;

		if (lbCustom != null)
		{
			if (string.IsNullOrEmpty(strNewDIS))
			{
				lbCustom.gameObject.SetActive(false);
				goFill.gameObject.SetActive(false);
				lbCustom.text = strNewDIS;
				lbCustom.spacingY = 0;
			}
			else
			{
				lbCustom.text = string.Format(StringUtility.Localize(20000364, "备注：{0}"), strNewDIS);

				lbCustom.gameObject.SetActive(true);
				goFill.gameObject.SetActive(true);
				lbCustom.spacingY = lbCustom.fontSize/2;
			}


		}
		//刷新
		this.Invoke("RefreshTable", 0.05f);
		RewardTable.ChangeCustomDisByIDX(iDisIDX, strNewDIS);
		RewardTable.ReSetFilling();
	}

	private void RefreshTable()
	{
		if (RewardTable == null)
		{
			TotleTable.Reposition();
		}
		else
		{
			RewardTable.tbItem.Reposition();
		}
	}

	public float GetItemHeight()
	{
		// Takes the height of this item's widgets relative to its parent, floored to whole units,
		// and resizes the scroll-view collider to match.
		float fHeight = Mathf.FloorToInt(NGUIMath.CalculateRelativeWidgetBounds(this.transform.parent, this.transform).size.y);

		//调整裁剪高度值
		UpdateBoxClider(fHeight);

		return fHeight;
	}


	private void UpdateBoxClider(float fNewHeight)
	{
		bcSrollView.size = new Vector3(bcSrollView.size.x, fNewHeight, bcSrollView.size.z);

		//更新中心位置
		float fTempCenterY = (goLine.transform.localPosition.y + goLine.height / 2);

		// Keeps the collider's top edge at the top of goLine: with the line top at 1 and a height
		// of 100, center y is 1 - 50 = -49.
		bcSrollView.center = new Vector3(bcSrollView.center.x, fTempCenterY - fNewHeight / 2f, bcSrollView.center.z);
	}

	//重新设置奖励值
	public void ResetReward(CfgDef.CFG_SNGBonus conf,long iTotolCost,long lLost,bool bShowPoint)
	{
		bShowPoint = true;
		// lLost is added after the share is truncated to whole units, so 2500 + 3 is shown as
		// "2503 (25%)".
		long iTemp = (long)(iTotolCost * conf.m_Reward / 100000.0) + lLost;


		if (bShowPoint)
		{
			lbDis.text = StringUtility.ToCurrency(iTemp) + " (" + conf.m_Reward / 1000.0 + "%)";
		}
		else
		{
			 
			lbDis.text = StringUtility.ToCurrency(iTemp);
		}
	   
	}

}
