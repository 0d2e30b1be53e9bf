/// <summary>
/// Base of the plain managers: one instance per type, made on first use and reached as
/// Singleton&lt;X&gt;.Instance or X.Instance. Initiate/Shutdown are called by the start code.
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T mInstance = null;

    public static T Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new T();
            }
            return mInstance;
        }
    }

    public bool Ready = false;

    public virtual bool Initiate()
    {
        Ready = true;
        return true;
    }

    public virtual bool Shutdown()
    {
        Ready = false;
        return true;
    }
}
