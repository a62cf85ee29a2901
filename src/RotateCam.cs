/*
 * Spins the object about its local vertical axis while the first touch drags sideways.
 */
using System;
using UnityEngine;

[Serializable]
public class RotateCam : MonoBehaviour
{
    public float speed;

    public RotateCam()
    {
        speed = 0.2f;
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
            // A 10-pixel drag over a 0.02 s frame turns 10*0.02*5 = 1 degree.
            transform.Rotate(Vector3.up * touchDeltaPosition.x * Time.deltaTime * 5);
        }
    }

    public virtual void Main()
    {
    }
}
