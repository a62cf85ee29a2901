/*
 * When the object's collider is clicked or tapped, opens an App Store link and logs the click.
 */
using System;
using UnityEngine;

[Serializable]
public class GetPro : MonoBehaviour
{
    public GetPro()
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
        Application.OpenURL("itms-apps://itunes.com/apps/quizcraftpro");
        print("ButtonClicked.");
    }

    public virtual void Main()
    {
    }
}
