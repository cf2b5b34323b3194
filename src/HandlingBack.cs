using UnityEngine;

public class HandlingBack : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        // Android's back key arrives as Escape; acting on release fires once per press.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Application.Quit();
        }
	}
}
