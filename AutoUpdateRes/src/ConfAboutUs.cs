/// <summary>
///     配置解析类-关于我们文本
/// </summary>
public class ConfAboutUs : Singleton<ConfAboutUs>, IConfBase
{
    private string strAboutUs = string.Empty;
    private string strAboutUs2 = string.Empty;

    public bool isHaveData { get; set; }

    public int Language { get; set; }

    /// <summary>
    /// The whole text is kept; Language 1 fills the first text and any other value the second.
    /// </summary>
    public void LoadTexts(string data)
    {
        if (this.Language == 1)
        {
            strAboutUs = data;
        }
        else
        {
            strAboutUs2 = data;
        }
        isHaveData = true;
    }

    public string Content
    {
        get
        {
            if (LoginMgr.LanguageID == 1)
            {
                return strAboutUs;
            }
            else
            {
                return strAboutUs2;
            }
        }
    }
}
