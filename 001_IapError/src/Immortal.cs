using UnityEngine;

/// <summary>
/// MonoBehaviour singleton. The instance is made on first use on its own GameObject, kept across
/// scene loads, and made again when its object was destroyed (NetData is destroyed on logout and
/// used again). Init runs once per instance, from Awake.
/// </summary>
public class Immortal<T> : MonoBehaviour where T : MonoBehaviour
{
    static T _instance;

    public static T instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<T>();
                if (_instance == null)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    _instance = go.AddComponent<T>();
                }
            }
            return _instance;
        }
    }

    /// <summary>
    /// True while a live instance exists; does not create one.
    /// </summary>
    public static bool IsValid { get { return _instance != null; } }

    bool inited = false;

    protected virtual void Awake()
    {
        if (_instance == null)
        {
            _instance = this as T;
        }

        DontDestroyOnLoad(gameObject);

        if (!inited)
        {
            inited = true;
            Init();
        }
    }

    protected virtual void Init()
    {
    }
}
