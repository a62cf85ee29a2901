using UnityEngine;

public class MonoSingletonPersistor : MonoBehaviour
{
    // Start, not Awake: RequireComponent adds this before the singleton it keeps.
    void Start()
    {
        if (GetComponent<MonoSingleton>().PersistBetweenScenes)
        {
            DontDestroyOnLoad(gameObject);
        }
    }

    void OnDestroy()
    {
        GetComponent<MonoSingleton>().DetachFromInstance();
    }
}
