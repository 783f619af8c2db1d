using UnityEngine;

public class ThrowScript : MonoBehaviour
{
    public static ThrowScript Instance;
    public bool canThrow = true;
    public float timeToReturnAfterThrow;

    void Awake()
    {
        Instance = this;
    }
}
