using UnityEngine;

public enum GameState
{
    Playing,
    Paused
}

public class GameManager : MonoBehaviour
{
    private static GameManager instance;
    public GameState gameState;

    void Awake()
    {
        instance = this;
    }
    public static GameManager Instance()
    {
        return instance;
    }
}
