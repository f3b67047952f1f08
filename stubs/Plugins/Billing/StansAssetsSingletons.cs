// Stand-in for Stan's Assets' singleton bases (SA_Singleton of Android Native, ISN_Singleton of iOS Native):
// the component is created on a hidden object on first use and kept across scene loads.
using UnityEngine;

public abstract class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    static T _instance;

    public static T instance
    {
        get { return _instance != null ? _instance : (_instance = SingletonObject.Create<T>()); }
    }
}

public abstract class ISN_Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    static T _instance;

    public static T Instance
    {
        get { return _instance != null ? _instance : (_instance = SingletonObject.Create<T>()); }
    }
}

// the hidden object both singleton bases create on first use, kept across scene loads
internal static class SingletonObject
{
    internal static T Create<T>() where T : MonoBehaviour
    {
        var go = new GameObject(typeof(T).Name);
        Object.DontDestroyOnLoad(go);
        return go.AddComponent<T>();
    }
}
