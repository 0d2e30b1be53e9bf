namespace AutoUpdateRes
{
    /// <summary>
    /// A resource the client holds, keyed by its path (for example "Config/Config_Txt"); the
    /// directory is the key its bundle is kept under.
    /// </summary>
    public class DownLoadRes
    {
        public string m_PathFile;
        public int m_iVersion;

        public DownLoadRes(string pathFile, int version)
        {
            m_PathFile = pathFile;
            m_iVersion = version;
        }

        public string GetResDir()
        {
            // "Config/Config_Txt.unity3d" and "Config/Config_Txt" both give "Config/Config_Txt".
            int idx = m_PathFile.LastIndexOf('.');
            if (idx > m_PathFile.LastIndexOf('/'))
            {
                return m_PathFile.Substring(0, idx);
            }
            return m_PathFile;
        }
    }
}
