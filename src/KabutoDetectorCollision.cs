/*
 * Stops an enemy and attacks when a Player lies along a horizontal ray. Each frame it casts from
 * the enemy's position, raised by 0.2, along rayDirection for half the collider width plus the
 * attack length. A Player hit disables movement, plays Idle once and runs down a cooldown that
 * triggers an attack every two seconds. When no Player is hit, movement is re-enabled. SetSide and
 * ChangeRayDirection choose where the ray points.
 */
using System.Diagnostics;
using UnityEngine;

public class KabutoDetectorCollision : MonoBehaviour {

    private Ray2D ray;
    private RaycastHit2D[] hits;
    public Vector2 rayDirection;
    public string startRayDirection = "right";
    public float rayLength;
    public float attackLength;
    private float widthBound;
    private Vector2 rayOrigion;
    public EnemyAttack attackScript;
    private EnemyMove enemyMoveControl;
    public DirectionControl directionControl;
    private readonly float ATTACK_COOLDOWN = 2;
    public bool isNearPlayer;
    /// <summary>
    /// Starting at 0 makes the first frame near the player drop below zero, attack at once and
    /// reset to 2. The timer only counts down while the player is in reach.
    /// </summary>
    public float attackCooldownTime = 0;
    private Animator animator;
    private bool isIdle =false;

    // Use this for initialization
    void Start () {
        animator = GetComponent<Animator>();
        enemyMoveControl = GetComponent<EnemyMove>();
        directionControl = GetComponent<DirectionControl>();
        attackScript = GetComponent<EnemyAttack>();
        // Half the collider's world width, so the ray reaches past the enemy's own edge.
        widthBound = GetComponent<BoxCollider2D>().bounds.size.x / 2;
        // attackLength is copied from attackScript first, so rayLength uses the attack script's
        // length.
        attackLength = attackScript.attackLength;
        // With a collider 1 unit wide and an attack length of 0.5, the ray reaches 1 unit from the
        // centre, 0.5 past the edge.
        rayLength = widthBound + attackLength;
        rayOrigion = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        isNearPlayer = false;
        rayOrigion = transform.position;
        hits = DetectedCollision();
        foreach (RaycastHit2D hit in hits)
        {
            if (hit.collider.tag == "Player")
            {
                isNearPlayer = true;
                enemyMoveControl.enabled = false;
                ChangeToIdle();
                break;
            }
        }
        if (!isNearPlayer)
        {
            // Clearing isIdle lets ChangeToIdle play Idle again on the next approach.
            isIdle = false;
            enemyMoveControl.enabled = true;
        }else
        {
            if(attackCooldownTime >= 0)
            {
                attackCooldownTime -= Time.deltaTime;
                if (attackCooldownTime < 0)
                {
                    attackCooldownTime = ATTACK_COOLDOWN;
                    attackScript.ChangeToAction();
                }
            }
        }
        DrawRay();
    }
    public void ChangeToIdle()
    {
        if (!isIdle)
        {
            isIdle = true;
            animator.Play("Idle");
        }
        
    }
    public void DrawRay()
    {
        // Draws the same raised ray that DetectedCollision casts, for viewing in the editor.
        UnityEngine.Debug.DrawRay(rayOrigion + new Vector2(0,0.2f), rayDirection * rayLength, Color.red);
    }
    /// <summary>
    /// This overload uses the caller's origin and direction with no 0.2 raise, but keeps rayLength.
    /// </summary>
    public RaycastHit2D[] DetectedCollision(Vector2 position, Vector2 direction)
    {
        return Physics2D.RaycastAll(position, direction, rayLength);
    }
    public RaycastHit2D[] DetectedCollision()
    {
        return Physics2D.RaycastAll(rayOrigion + new Vector2(0,0.2f), rayDirection, rayLength);
    }
    public void ChangeRayDirection()
    {
        rayDirection = -rayDirection;
    }
    public void SetSide(string direction)
    {
        // "right" points the ray toward negative x, and any other string points it toward positive
        // x. Only the other case goes through changeDirection; the "right" case writes the field
        // directly.
        if (direction == "right")
        {
            rayDirection = -Vector2.right;
            directionControl.currentDirection = "right";
        }
        else
        {
            rayDirection = Vector2.right;
            directionControl.changeDirection( "left");
        }
    }
}
