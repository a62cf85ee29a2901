/*
 * Once at startup, stretches the object's width by the screen aspect ratio.
 */
using System;
using UnityEngine;

[Serializable]
public class ScaleToFit : MonoBehaviour
{
    public ScaleToFit()
    {
    }

    public virtual void Start()
    {
        float aspect = (1f * Screen.width) / Screen.height;
        Vector3 scale = transform.localScale;
        // At 1024x768, aspect 1.333 times 0.75 gives 1, leaving width unchanged.
        scale.x = scale.x * 0.75f * aspect;
        transform.localScale = scale;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
