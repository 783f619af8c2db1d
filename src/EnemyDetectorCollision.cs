using UnityEngine;

public class EnemyDetectorCollision : MonoBehaviour
{
    protected DirectionControl directionControl;
    protected Animator animator;
    protected EnemyMove enemyMoveControl;
    protected float widthBound;
    protected float rayLength;
    protected float attackLength;
    protected Vector2 rayOrigion;
    protected RaycastHit2D[] hits;
    // An enemy walks in from the right facing left until its side is set.
    protected Vector2 rayDirection = -Vector2.right;

    public RaycastHit2D[] DetectedCollision(float length)
    {
        return Physics2D.RaycastAll(transform.position, rayDirection, length);
    }
}
