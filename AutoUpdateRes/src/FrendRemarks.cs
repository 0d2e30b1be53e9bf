/// <summary>
/// 备注列表中的一个好友
/// </summary>
public class FrendRemarks
{
    public int mRole_Id;
    public int mIcon;
    /// <summary>
    /// Strings start empty rather than null, so labels can take them directly.
    /// </summary>
    public string mName = string.Empty;
    public string mRemark = string.Empty;   //备注名
    public string mNotes = string.Empty;    //备注说明
    public CfgDef.RemarkTagType mTag;       //颜色标签
}
