using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Redrawn every frame from Ball.level. It shows 0 until the first match raises it.
/// </summary>
public class DisplayLevel : MonoBehaviour
{
    private Text txt;

    // Start is called before the first frame update
    void Start()
    {
        txt = gameObject.GetComponent<Text>();				//Access Text Component On Game Object.
        txt.text = "Level: " + Ball.level;		                    //Set Text To Starting Level.

    } // void Start ()

    // Update is called once per frame
    void Update()
    {
        txt.text = "Level: " + Ball.level;


    } // void Update ()
} //public class DisplayLevel : MonoBehaviour 
