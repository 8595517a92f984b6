/// <summary>
/// Plain class singleton, made on first use. Other instances may still be made with new
/// (MClient makes its own RecvHandler).
/// </summary>
public class Singleton<T> where T : class, new()
{
    static T _instance;

    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new T();
            }
            return _instance;
        }
    }
}
