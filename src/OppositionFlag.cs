using UnityEngine;

/// <summary>
/// Flag of the menu scene, which is not part of this project.
/// </summary>
public class OppositionFlag : MonoBehaviour
{
    public static bool newOpposition;
}
