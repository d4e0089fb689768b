using UnityEngine;
using UnityEngine.UI;

public class CloseHouseAd : MonoBehaviour
{
    /// <summary>
    /// Static so Ball and GameOverScreen can read and reset it. Ball clears it when leaving for
    /// scene 0.
    /// </summary>
    public static bool buttonClosed = false;
    public Button closeButton;

    // Start is called before the first frame update
    void Start()
    {
        closeButton.onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        buttonClosed = true;
        Debug.Log("ad closed");
    }
}
