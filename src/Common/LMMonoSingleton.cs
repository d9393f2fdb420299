using UnityEngine;

/// <summary>
/// A MonoBehaviour of which one instance serves everyone: the one a scene holds, else one made on first use.
/// </summary>
public class LMMonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
    static T mInstance;

    public static T GetInstance()
    {
        if (mInstance == null)
        {
            // AddComponent runs Awake, which sets the instance.
            new GameObject(typeof(T).Name).AddComponent<T>();
        }
        return mInstance;
    }

    protected virtual void Awake()
    {
        mInstance = this as T;
    }
}
