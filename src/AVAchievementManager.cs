/// <summary>
/// Created by GameOverScreen and never called.
/// </summary>
public class AVAchievementManager
{
}
