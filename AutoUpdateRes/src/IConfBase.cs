/// <summary>
/// A config table filled from the text of its tab-separated file.
/// </summary>
public interface IConfBase
{
    void LoadTexts(string data);
}
