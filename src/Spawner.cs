using UnityEngine;

/// <summary>
/// Counts the enemies killed. rate is the speed that the sharingan sets.
/// </summary>
public class Spawner : MonoBehaviour
{
    public static Spawner instance;
    public float rate = 1;
    public int killCount;

    void Awake()
    {
        instance = this;
    }
    public void KillEnemy()
    {
        killCount++;
    }
}
