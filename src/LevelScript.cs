/*
 * Unlocks level-select buttons at scene start from saved high scores. Start looks up the nine
 * buttons by name once. An if/else chain then checks stored scores from CS_Game9HighScore down to
 * CS_Game1HighScore. The first key at or above the threshold decides how many buttons become
 * interactable and get their category label. Only one branch runs, and nothing is locked here, so
 * buttons otherwise keep whatever state the scene gives them.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelScript : MonoBehaviour {

    /// <summary>
    /// Button2 through Button10, filled in Start from scene objects of the same names and read only
    /// there.
    /// </summary>
    Button Button2; Button Button3; Button Button4; Button Button5;
    Button Button6; Button Button7; Button Button8; Button Button9;
    Button Button10;

    // Use this for initialization
    void Start () {
        // GameObject.Find matches by name and returns null when no active object has it, so
        // renaming or deactivating any of these buttons makes the GetComponent call throw and
        // stops the rest of Start.
        Button2 = GameObject.Find("Button2").GetComponent<Button>();
        Button3 = GameObject.Find("Button3").GetComponent<Button>();
        Button4 = GameObject.Find("Button4").GetComponent<Button>();
        Button5 = GameObject.Find("Button5").GetComponent<Button>();
        Button6 = GameObject.Find("Button6").GetComponent<Button>();
        Button7 = GameObject.Find("Button7").GetComponent<Button>();
        Button8 = GameObject.Find("Button8").GetComponent<Button>();
        Button9 = GameObject.Find("Button9").GetComponent<Button>();
        Button10 = GameObject.Find("Button10").GetComponent<Button>();

        // One threshold shared by every level: a game's stored best must reach 1900 (equal counts)
        // to unlock the next buttons. Missing keys read as 0, so a fresh install unlocks nothing.
        int unlockScore = 1900;

        //CS_Game9HighScore
        if (PlayerPrefs.GetFloat("CS_Game9HighScore", 0) >= unlockScore)
        { 
            // The highest key is tested first, so a score of 1900 or more in game 9 unlocks all of
            // Button2..Button10 whatever the lower games scored. In every branch, key N opens
            // Button2 through Button(N+1).
            Button2.interactable = true;
            Button3.interactable = true;
            Button4.interactable = true;
            Button5.interactable = true;
            Button6.interactable = true;
            Button7.interactable = true;
            Button8.interactable = true;
            Button9.interactable = true;
            Button10.interactable = true;
            // Labels are set in the same branch as interactable, and each button gets the same
            // label in every branch, so a button's text only changes when it unlocks.
            Button2.GetComponentInChildren<Text>().text = "動物";
            Button3.GetComponentInChildren<Text>().text = "工具";
            Button4.GetComponentInChildren<Text>().text = "交通工具";
            Button5.GetComponentInChildren<Text>().text = "水果";
            Button6.GetComponentInChildren<Text>().text = "蔬菜";
            Button7.GetComponentInChildren<Text>().text = "電器用品";
            Button8.GetComponentInChildren<Text>().text = "樂器";
            Button9.GetComponentInChildren<Text>().text = "運動項目";
            Button10.GetComponentInChildren<Text>().text = "混合";

        }   //CS_Game8HighScore
        else if (PlayerPrefs.GetFloat("CS_Game8HighScore", 0) >= unlockScore)
        { 
            // Reached only when game 9 is below the threshold. Example: game 9 at 1500 and game 8
            // at 1950 enables Button2..Button9 and leaves Button10 untouched.
            Button2.interactable = true;
            Button3.interactable = true;
            Button4.interactable = true;
            Button5.interactable = true;
            Button6.interactable = true;
            Button7.interactable = true;
            Button8.interactable = true;
            Button9.interactable = true;
            Button2.GetComponentInChildren<Text>().text = "動物";
            Button3.GetComponentInChildren<Text>().text = "工具";
            Button4.GetComponentInChildren<Text>().text = "交通工具";
            Button5.GetComponentInChildren<Text>().text = "水果";
            Button6.GetComponentInChildren<Text>().text = "蔬菜";
            Button7.GetComponentInChildren<Text>().text = "電器用品";
            Button8.GetComponentInChildren<Text>().text = "樂器";
            Button9.GetComponentInChildren<Text>().text = "運動項目";
        }   //CS_Game7HighScore
        else if (PlayerPrefs.GetFloat("CS_Game7HighScore", 0) >= unlockScore)
        { 
            // When games 9 and 8 are below 1900 and game 7 reaches it, seven buttons open,
            // Button2..Button8.
            Button2.interactable = true;
            Button3.interactable = true;
            Button4.interactable = true;
            Button5.interactable = true;
            Button6.interactable = true;
            Button7.interactable = true;
            Button8.interactable = true;
            Button2.GetComponentInChildren<Text>().text = "動物";
            Button3.GetComponentInChildren<Text>().text = "工具";
            Button4.GetComponentInChildren<Text>().text = "交通工具";
            Button5.GetComponentInChildren<Text>().text = "水果";
            Button6.GetComponentInChildren<Text>().text = "蔬菜";
            Button7.GetComponentInChildren<Text>().text = "電器用品";
            Button8.GetComponentInChildren<Text>().text = "樂器";
        }   //CS_Game6HighScore
        else if (PlayerPrefs.GetFloat("CS_Game6HighScore", 0) >= unlockScore)
        { 
            Button2.interactable = true;
            Button3.interactable = true;
            Button4.interactable = true;
            Button5.interactable = true;
            Button6.interactable = true;
            Button7.interactable = true;
            Button2.GetComponentInChildren<Text>().text = "動物";
            Button3.GetComponentInChildren<Text>().text = "工具";
            Button4.GetComponentInChildren<Text>().text = "交通工具";
            Button5.GetComponentInChildren<Text>().text = "水果";
            Button6.GetComponentInChildren<Text>().text = "蔬菜";
            Button7.GetComponentInChildren<Text>().text = "電器用品";
        }   //CS_Game5HighScore
        else if (PlayerPrefs.GetFloat("CS_Game5HighScore", 0) >= unlockScore)
        { 
            Button2.interactable = true;
            Button3.interactable = true;
            Button4.interactable = true;
            Button5.interactable = true;
            Button6.interactable = true;
            Button2.GetComponentInChildren<Text>().text = "動物";
            Button3.GetComponentInChildren<Text>().text = "工具";
            Button4.GetComponentInChildren<Text>().text = "交通工具";
            Button5.GetComponentInChildren<Text>().text = "水果";
            Button6.GetComponentInChildren<Text>().text = "蔬菜";
        }   //CS_Game4HighScore
        else if (PlayerPrefs.GetFloat("CS_Game4HighScore", 0) >= unlockScore)
        { 
            Button2.interactable = true;
            Button3.interactable = true;
            Button4.interactable = true;
            Button5.interactable = true;
            Button2.GetComponentInChildren<Text>().text = "動物";
            Button3.GetComponentInChildren<Text>().text = "工具";
            Button4.GetComponentInChildren<Text>().text = "交通工具";
            Button5.GetComponentInChildren<Text>().text = "水果";
        }   //CS_Game3HighScore
        else if (PlayerPrefs.GetFloat("CS_Game3HighScore", 0) >= unlockScore)
        {
            // Each lower branch drops one more button from the end: game 3 reaching the threshold
            // opens three buttons, Button2..Button4.
            Button2.interactable = true;
            Button3.interactable = true;
            Button4.interactable = true;
            Button2.GetComponentInChildren<Text>().text = "動物";
            Button3.GetComponentInChildren<Text>().text = "工具";
            Button4.GetComponentInChildren<Text>().text = "交通工具";
        }   //CS_Game2HighScore
        else if (PlayerPrefs.GetFloat("CS_Game2HighScore", 0) >= unlockScore)
        { 
            Button2.interactable = true;
            Button3.interactable = true;
            Button2.GetComponentInChildren<Text>().text = "動物";
            Button3.GetComponentInChildren<Text>().text = "工具";
        }   //CS_Game1HighScore
        else if (PlayerPrefs.GetFloat("CS_Game1HighScore", 0) >= unlockScore)
        { 
            // Last fallback: only game 1 qualifies, so just Button2 opens; if no key reaches 1900,
            // no branch runs and every button keeps its scene state.
            Button2.interactable = true;
            Button2.GetComponentInChildren<Text>().text = "動物";
        }
    }

    // Update is called once per frame
    void Update () {

    }
}
