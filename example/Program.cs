using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the match scene and plays a few seconds of it.
/// </summary>
public static class Program
{
    public static void Main()
    {
        GameScene.Register();
        SceneManager.LoadScene(1);
        Engine.Run(10f);
    }
}
