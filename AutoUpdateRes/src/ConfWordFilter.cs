/// <summary>
/// Loads a word list, one entry per non-empty line, and tests strings against it by substring
/// match.
/// </summary>
public class ConfWordFilter : Singleton<ConfWordFilter>, IConfBase
{
    public bool isHaveData
    {
        get;
        set;
    }
    private System.Collections.Generic.List<string> lstWordFilter = new System.Collections.Generic.List<string>();

    public void LoadTexts(string data)
    {
        System.IO.StringReader reader = new System.IO.StringReader(data);
        // There is no header here: every non-empty line becomes a filter entry.
        string line = string.Empty;
        while ((line = reader.ReadLine()) != null)
        {
            if (line.Length == 0)
            {
                continue;
            }
            lstWordFilter.Add(line);
        }
        reader.Close();
        reader = null;

        isHaveData = true;
    }

    public bool IsFilted(string s)
    {
        foreach (string str in lstWordFilter)
        {
            // Only the filter word is lowercased, and s is matched as given. So "abc" in the list
            // matches "xabcx" but not "XABCX".
            if (s.Contains(str.ToLower()) == true)
            {
                return true;
            }    
        }
        return false;
    }
}
