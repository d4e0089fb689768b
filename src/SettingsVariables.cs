using UnityEngine;

/// <summary>
/// Settings of the menu scene, which is not part of this project. Sound effects are on by default.
/// </summary>
public class SettingsVariables : MonoBehaviour
{
    public static bool sfxOn = true;
}
