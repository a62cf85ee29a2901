/*
 * Gives each subclass T one lazily created instance, reached through Instance and released by
 * DetachFromInstance; Unity adds the required MonoSingletonPersistor component to any GameObject
 * holding a singleton.
 */
using UnityEngine;

[RequireComponent(typeof(MonoSingletonPersistor))]
public abstract class MonoSingleton : MonoBehaviour
{
    public abstract void DetachFromInstance();

    /// <summary>
    /// Defaults to true; subclasses override to be discarded on scene change.
    /// </summary>
    public virtual bool PersistBetweenScenes
    {
        get
        {
            return true;
        }
    }
}

public abstract class MonoSingleton<T> : MonoSingleton where T : MonoSingleton<T>
{
    private static T instance;

    public static T Instance
    {
        get
        {
            if (instance == null)
            {
                // With no instance yet, a new GameObject named after T is created to hold it.
                instance = new GameObject(typeof(T).Name).AddComponent<T>();
            }
            return instance;
        }
    }

    public override void DetachFromInstance()
    {
        // A copy that is not the current instance leaves the stored reference untouched when it
        // detaches.
        if (instance == this)
        {
            instance = null;
        }
    }
}
