/*
 * Moves the object along its local x axis, against the direction of the first touch's horizontal
 * drag.
 */
using System;
using UnityEngine;

[Serializable]
public class SwipeMenu : MonoBehaviour
{
    public SwipeMenu()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.touchCount <= 0)
        {
            return;
        }

        if (Input.GetTouch(0).phase == TouchPhase.Moved)
        {
            var touchDeltaPosition = Input.GetTouch(0).deltaPosition;
            // A 40-pixel drag right moves the object 10 units left.
            transform.Translate(-touchDeltaPosition.x / 4, 0, 0);
        }
    }

    public virtual void Main()
    {
    }
}
