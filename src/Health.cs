using UnityEngine;

/// <summary>
/// The player's life. While isDie is set (dead, or a skill that makes it invulnerable) a hit does
/// nothing.
/// </summary>
public class Health : MonoBehaviour
{
    public bool isDie;

    public void Dying(string direction)
    {
        if (isDie)
        {
            return;
        }
        isDie = true;
        GetComponent<DirectionControl>().changeDirection(direction);
        GetComponent<Animator>().Play("Die");
    }
}
