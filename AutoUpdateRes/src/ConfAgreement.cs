/*
 * Holds the user agreement text in two language slots. LoadTexts stores incoming text in the first
 * slot when Language is 1 and in the second otherwise, so Language must be set before each load.
 * Content returns the slot matching LoginMgr.LanguageID.
 */
using UnityEngine;
using CfgDef;

/// <summary>
///     配置解析类-用户协议文本
/// </summary>
internal class ConfAgreement : Singleton<ConfAgreement>, IConfBase
{
    private string strAgreement = string.Empty;
    private string strAgreement2 = string.Empty;

    public bool isHaveData { get; set; }

    public int Language { get; set; }

    public void LoadTexts(string data)
    {

        if (this.Language == 1)
        {
            strAgreement = data;
        }
        else
        {
            strAgreement2 = data;
        }

    }

    public string Content
    {
        get {
            if (LoginMgr.LanguageID == 1)
            {
                return strAgreement;
            }
            else
            {
                return strAgreement2;
            }
        }
    }
}
