using UnityEngine;

public class MoveScript : MonoBehaviour
{
    public float moveSpeed;
    public float distanceMove;
}
