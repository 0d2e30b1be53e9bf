/*
 * Reads screen positions as Vector2 values from tab-separated text after a header line. Only cells
 * 1 and 2 are used, and cell 0 is ignored. GetPosByID picks a position by row order, not by any
 * value in the file.
 */
using System.Globalization;

class ConfScreenHV : Singleton<ConfScreenHV>, IConfBase
{
    public bool isHaveData
    {
        get;
        set;
    }
    private System.Collections.Generic.List<UnityEngine.Vector2> lstScreenHV = new System.Collections.Generic.List<UnityEngine.Vector2>();

    public void LoadTexts(string data)
    {
        System.IO.StringReader reader = new System.IO.StringReader(data);
        string line = reader.ReadLine();
        while ((line = reader.ReadLine()) != null)
        {
            string[] strArray = line.Split('\t');
            if (strArray.Length >= 3)
            {
                UnityEngine.Vector2 vec2;
                vec2 = new UnityEngine.Vector2();
                // Invariant culture makes "1.5" parse the same on any device locale. A cell that
                // fails to parse leaves that coordinate 0.
                float.TryParse(strArray[1], NumberStyles.Float, CultureInfo.InvariantCulture, out vec2.x);
                float.TryParse(strArray[2], NumberStyles.Float, CultureInfo.InvariantCulture, out vec2.y);

                lstScreenHV.Add(vec2);
            }
        }
        reader.Close();
        reader = null;

        isHaveData = true;
    }

    /// <summary>
    /// idx is the zero-based row position after the header. A negative or out-of-range idx returns
    /// (0, 0).
    /// </summary>
    public UnityEngine.Vector2 GetPosByID(int idx)
    {
        UnityEngine.Vector2 vec2 = new UnityEngine.Vector2(0, 0);
        if (lstScreenHV != null)
        {
            int i = 0;
            foreach (UnityEngine.Vector2 val in lstScreenHV)
            {
                if (i == idx)
                {
                    vec2 = val;
                    break;
                }
                i++;
            }
        }
        return vec2;
    }
}
