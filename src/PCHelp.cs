/*
 * A component with no behaviour; Start and Main do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class PCHelp : MonoBehaviour
{
    public PCHelp()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Main()
    {
    }
}
