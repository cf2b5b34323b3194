using UnityEngine;
using UnityEngine.UI;
public class HighScore : MonoBehaviour {
	public Text hs; //highscore text

	// Use this for initialization
	void Start () {
		// Found by object name, overriding any inspector reference; the float score prints as-is,
		// so 1900 shows "1900".
		hs = GameObject.Find ("HighScore").GetComponent<Text>();
    	hs.text = ""+ PlayerPrefs.GetFloat("CS_GameVerticalHighScore", 0);

	}
	
	// Update is called once per frame
	void Update () {
	}
}
