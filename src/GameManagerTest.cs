using UnityEngine;

public class GameManagerTest : MonoBehaviour
{
    public static GameManagerTest instance;
    public int currentKunai;
    public GameObject kunai;

    void Awake()
    {
        instance = this;
    }
    // The kunai leaves from the player with the player's rotation, so it flies the way it faces.
    public void ThrowKunai()
    {
        currentKunai--;
        Transform player = AttackScript.Instance.transform;
        Instantiate(kunai, player.position, player.rotation);
    }
}
