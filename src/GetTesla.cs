/*
 * When the object's collider is clicked or tapped, opens a different App Store link and logs the
 * click.
 */
using System;
using UnityEngine;

[Serializable]
public class GetTesla : MonoBehaviour
{
    public GetTesla()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
        Application.OpenURL("itms-apps://itunes.com/apps/teslaslaboratory");
        print("ButtonClicked.");
    }

    public virtual void Main()
    {
    }
}
