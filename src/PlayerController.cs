using UnityEngine;

/// <summary>
/// The kicker. Ball calls these to play the kicker's animation states.
/// </summary>
public class PlayerController : MonoBehaviour
{
    Animator anim;                                                                      //Kicker's Animator.

    void Start()
    {
        anim = GetComponent<Animator>();
    }

    public void ResetPlayerAnim()
    {
        anim.Play("Idle");
    }

    public void PlayerKicking()
    {
        anim.Play("Kicking");
    }

    public void PlayerCry()
    {
        anim.Play("Cry");
    }

    public void PlayerCelebrate()
    {
        anim.Play("Celebrate");
    }
}
