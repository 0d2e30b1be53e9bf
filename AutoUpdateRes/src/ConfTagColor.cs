/// <summary>
/// Loads remark-tag colours from tab-separated text after a header line and keys them by tag type.
/// Each row gives a type and R, G, B integers, and a display name based on row order. GetRemarkTag
/// returns the stored entry, or null when the type is absent. GetTagName returns the name, or an
/// empty string when the type is absent.
/// </summary>
class ConfTagColor : Singleton<ConfTagColor>, IConfBase
{
    public bool isHaveData
    {
        get;
        set;
    }
    private System.Collections.Generic.Dictionary<CfgDef.RemarkTagType, CfgDef.CFG_RemarkTag> lstTagColor = new System.Collections.Generic.Dictionary<CfgDef.RemarkTagType, CfgDef.CFG_RemarkTag>();

    public void LoadTexts(string data)
    {
        System.IO.StringReader reader = new System.IO.StringReader(data);
        string line = reader.ReadLine();
		// Counts accepted rows, so names follow row order and not the type value in cell 0.
		int tagNameIndex = 0;

        while ((line = reader.ReadLine()) != null)
        {
            string[] strArray = line.Split('\t');
            if (strArray.Length >= 4)
            {
                var remarkConf = new CfgDef.CFG_RemarkTag();
                int tmp = 0;
                int.TryParse(strArray[0], out tmp);
                // Cell 0 is cast straight to RemarkTagType, and a failed parse gives type 0.
                remarkConf.m_Type = (CfgDef.RemarkTagType)tmp;
                int.TryParse(strArray[1], out remarkConf.m_R);
                int.TryParse(strArray[2], out remarkConf.m_G);
                int.TryParse(strArray[3], out remarkConf.m_B);

				// The first accepted row gets the localized text, with the given fallback. Later
				// rows get "No.1", "No.2" and so on, so the third accepted row is named "No.2".
				if (tagNameIndex == 0)
				{
					remarkConf.m_TagName = StringUtility.Localize(20000290, "无");
				}
				else
				{
					remarkConf.m_TagName = "No." + tagNameIndex.ToString();
				}

				tagNameIndex++;

                // Add throws on a repeated type. The dictionary is not cleared here, so a second
                // call would repeat the types already loaded.
                lstTagColor.Add(remarkConf.m_Type, remarkConf);
            }
        }
        reader.Close();
        reader = null;

        isHaveData = true;
    }

    public System.Collections.Generic.Dictionary<CfgDef.RemarkTagType, CfgDef.CFG_RemarkTag> GetLstTagColor()
    {
        return lstTagColor;
    }

    /// <summary>
    /// 通过标记ID来获取标记结构体
    /// </summary>
    /// <param name="idx"></param>
    /// <returns></returns>
    public CfgDef.CFG_RemarkTag GetRemarkTag(CfgDef.RemarkTagType idx)
    {
        CfgDef.CFG_RemarkTag remarkTag = null;
        lstTagColor.TryGetValue(idx, out remarkTag);
        return remarkTag;
    }

    /// <summary>
    /// 通过标记ID获取标记名称
    /// </summary>
    /// <param name="idx"></param>
    /// <returns></returns>
    public string GetTagName(CfgDef.RemarkTagType idx)
    {
        // An unknown type yields an empty string, not null.
        string tagName = string.Empty;
        CfgDef.CFG_RemarkTag remarkTak = null;
        lstTagColor.TryGetValue(idx, out remarkTak);
        if (remarkTak!=null)
        {
            tagName = remarkTak.m_TagName;
        }
        return tagName;
    }
}
