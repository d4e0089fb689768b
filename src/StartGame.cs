using UnityEngine;

/// <summary>
/// Requests the match each time the scene loads; Ball.Update consumes the request.
/// </summary>
public class StartGame : MonoBehaviour
{
    public static bool nextGameBegin;

    void Start()
    {
        nextGameBegin = true;
    }
}
