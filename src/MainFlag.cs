using UnityEngine;

/// <summary>
/// Flag of the menu scene, which is not part of this project.
/// </summary>
public class MainFlag : MonoBehaviour
{
    public static bool randFlag;
}
