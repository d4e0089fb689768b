using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads Gloves.currentScore every frame, so a score change shows on the next frame without any
/// event.
/// </summary>
public class DisplayScore : MonoBehaviour {
    private Text txt;

        void Start () 
    {
        txt = gameObject.GetComponent<Text>();				//Access Text Component On Game Object.
        txt.text = "Score: " + Gloves.currentScore;				//Set Text To Starting Score.

    } // void Start ()

        
    void Update () 
    {
        txt.text = "Score: " + Gloves.currentScore;


    } // void Update ()
} //public class DisplayScore : MonoBehaviour 
