/*
 * Maps VIP levels to picture names read from tab-separated text after a header line. GetVipCardPic
 * returns the name from the first row with that level.
 */
using System;

class ConfVipCardPic : Singleton<ConfVipCardPic>, IConfBase
{
    public bool isHaveData
    {
        get;
        set;
    }
    private System.Collections.Generic.List<CfgDef.CFG_VipCardPic> lstVipCard = new System.Collections.Generic.List<CfgDef.CFG_VipCardPic>();

    public void LoadTexts(string data)
    {
        System.IO.StringReader reader = new System.IO.StringReader(data);
        string line = reader.ReadLine();
        while ((line = reader.ReadLine()) != null)
        {
            string[] strArray = line.Split('\t');
            if (strArray.Length >= 2)
            {
                var remarkConf = new CfgDef.CFG_VipCardPic();
                // A level that fails to parse becomes 0. The picture name is kept exactly as
                // written, with no trimming.
                int.TryParse(strArray[0], out remarkConf.m_nVipLevel);
                remarkConf.m_strPicName = strArray[1];

                lstVipCard.Add(remarkConf);
            }
        }
        reader.Close();
        reader = null;

        isHaveData = true;
    }

    //根据VIP等级获取对应的Pic
    public string GetVipCardPic(int idx)
    {
        string strPic = string.Empty;
        if (lstVipCard != null)
        {
            foreach (CfgDef.CFG_VipCardPic item in lstVipCard)
            {
                if (item.m_nVipLevel == idx)
                {
                    strPic = item.m_strPicName;
                    break;
                }
            }
        }
        return strPic;
    }
}
