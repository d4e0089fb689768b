using UnityEngine;

/// <summary>
/// Flags for the menu scene's post-match screen, which is not part of this project.
/// </summary>
public class PostMatchScript : MonoBehaviour
{
    public static bool playedMatch;
    public static bool shutMenuOnce;
    public static bool doOnce;
    public static bool wonMatch;
}
