/*
 * Clicking this object plays its audio, then asks its StartButton component to run NextLevel.
 */
using UnityEngine;

public class Level1 : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	void OnMouseDown ()
    {
        GetComponent<AudioSource>().Play();
        GetComponent("StartButton").SendMessage("NextLevel");

    }
}
