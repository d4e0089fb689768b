/*
 * Mirrors Ball.lives on five life icons each frame, showing the first N and hiding the rest, so 3
 * lives shows Life1 to Life3 and hides Life4 and Life5.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayLives : MonoBehaviour {
    /// <summary>
    /// The icons are ordered: Life1 is the last one still shown as lives drop, and Life5 is the
    /// first one hidden.
    /// </summary>
    public GameObject Life1;
    public GameObject Life2;
    public GameObject Life3;
    public GameObject Life4;
    public GameObject Life5;

        
    void Start () 
    {
        
    } // void Start ()


    /// <summary>
    /// Every branch sets all five icons, so within 0 to 5 the display never depends on the previous
    /// frame; a lives value outside that range matches no branch and leaves the icons as they were.
    /// </summary>
    void Update () 
    {
        if (Ball.lives == 0)
        {
            Life1.SetActive(false);
            Life2.SetActive(false);
            Life3.SetActive(false);
            Life4.SetActive(false);
            Life5.SetActive(false);
        }
        else if(Ball.lives == 1)
        {
            Life1.SetActive(true);
            Life2.SetActive(false);
            Life3.SetActive(false);
            Life4.SetActive(false);
            Life5.SetActive(false);
        }
        else if (Ball.lives == 2)
        {
            Life1.SetActive(true);
            Life2.SetActive(true);
            Life3.SetActive(false);
            Life4.SetActive(false);
            Life5.SetActive(false);
        }
        else if (Ball.lives == 3)
        {
            Life1.SetActive(true);
            Life2.SetActive(true);
            Life3.SetActive(true);
            Life4.SetActive(false);
            Life5.SetActive(false);
        }
        else if (Ball.lives == 4)
        {
            Life1.SetActive(true);
            Life2.SetActive(true);
            Life3.SetActive(true);
            Life4.SetActive(true);
            Life5.SetActive(false);
        }
        else if (Ball.lives == 5)
        {
            Life1.SetActive(true);
            Life2.SetActive(true);
            Life3.SetActive(true);
            Life4.SetActive(true);
            Life5.SetActive(true);
        }

    } // void Update ()
} //public class DisplayLives : MonoBehaviour
