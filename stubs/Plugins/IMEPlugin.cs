// Stand-in for the IMEPlugin plug-in (the phone's soft keyboard): it keeps the listeners that the keyboard's
// events (height, typed text, delete, enter) go to.
using System.Collections.Generic;

public class IMEPlugin
{
    public interface Listener
    {
        void IMEHeight(string height);
        void IMEInput(string str);
        void IMEDel();
        void IMEEnter();
    }

    static IMEPlugin s_Plugin;
    readonly List<Listener> m_Listeners = new List<Listener>();

    public static IMEPlugin Plugin()
    {
        if (s_Plugin == null) s_Plugin = new IMEPlugin();
        return s_Plugin;
    }

    public void AddListener(Listener listener)
    {
        if (!m_Listeners.Contains(listener)) m_Listeners.Add(listener);
    }

    public void RemoveListener(Listener listener) { m_Listeners.Remove(listener); }
}
