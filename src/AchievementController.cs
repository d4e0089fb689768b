using UnityEngine;

/// <summary>
/// Achievement flags, read by the menu scene, which is not part of this project.
/// </summary>
public class AchievementController : MonoBehaviour
{
    public static bool idJuggler;
    public static bool idCleanSheet;
}
