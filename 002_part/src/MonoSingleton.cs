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
