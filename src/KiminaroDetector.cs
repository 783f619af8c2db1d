/*
 * Controls an enemy that halts when a Player lies on a ray of random length between 2.5 and 5. It
 * waits timeStop seconds, then plays PrepareAttack unless it has died. An animation event calls
 * EnableMove, after which the enemy charges along its local negative x each frame and kills the
 * first Player hit by a ray of attackLength. One second after that hit it removes itself and
 * reports a kill, unless it has died in the meantime. isStop keeps the halt sequence to a single
 * run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KiminaroDetector : EnemyDetectorCollision
{
    public float distanceWhenStop;
    private bool isStop = false;
    public float timeStop;
    private bool isMoveAttack = false;
    public float attackMoveSpeed;
    private bool isHitPlayer = false;
    private EnemyHealth healthScript;

    /// <summary>
    /// Components are cached in Awake so they are ready before any Start, including this class's
    /// own.
    /// </summary>
    private void Awake()
    {
        directionControl = GetComponent<DirectionControl>();
        animator = GetComponent<Animator>();
        enemyMoveControl = GetComponent<EnemyMove>();
        healthScript = GetComponent<EnemyHealth>();
    }

    // Use this for initialization
    void Start () {
        // The float Random.Range includes both ends, so the stop distance lies between 2.5 and 5.
        distanceWhenStop = Random.Range(2.5f, 5f);
        widthBound = GetComponent<BoxCollider2D>().bounds.size.x / 2;
        // rayLength is used only by the two-argument overload; stop detection uses
        // distanceWhenStop.
        rayLength = widthBound + attackLength;
        rayOrigion = transform.position;
    }
	
	// Update is called once per frame
	void Update () {
        rayOrigion = transform.position;
        //If Kiminaro dont Die and not stop yet
        if (!enemyMoveControl.IsDie() && !isStop)
        {
            // This class's own parameterless overload is used, so the length is distanceWhenStop.
            hits = DetectedCollision();
            foreach (RaycastHit2D hit in hits)
            {
                if (hit.collider.tag == "Player")
                {
                    enemyMoveControl.enabled = false;
                    animator.Play("Stop");
                    isStop = true;
                    StartCoroutine(ChangeToPrepareAttack());
                    break;
                }
            }
        }
        // The charge keeps going each frame after the player is hit, until the enemy is removed or
        // dies.
        if (isMoveAttack&& !enemyMoveControl.IsDie())
        {
            if (directionControl.currentDirection == "right")
            {
                transform.Translate(new Vector2(-attackMoveSpeed * Time.deltaTime, 0));
            }
            else
            {
                transform.Translate(new Vector2(-attackMoveSpeed * Time.deltaTime, 0));
            }
            // isHitPlayer limits the charge to one kill and one AutoRemove coroutine.
            if (!isHitPlayer)
            {
                // The single-argument base-class overload is used here, with attackLength as the
                // cast length.
                hits = DetectedCollision(attackLength);
                foreach (RaycastHit2D hit in hits)
                {
                    if (hit.collider.tag == "Player")
                    {
                        hit.collider.gameObject.GetComponent<Health>().Dying(directionControl.currentDirection);
                        isHitPlayer = true;
                        StartCoroutine(AutoRemove());
                        break;
                    }
                }

            }
        }

        DrawRay();
	}
    IEnumerator AutoRemove()
    {
        yield return new WaitForSeconds(1.0f);
        // If the enemy died within that second, it neither reports a kill nor destroys itself
        // here.
        if (!enemyMoveControl.IsDie())
        {
            Spawner.instance.KillEnemy();
            Destroy(this.gameObject);
        }
    }
    public void DrawRay()
    {
        // The drawn ray uses attackLength, while stop detection casts for distanceWhenStop.
        UnityEngine.Debug.DrawRay(rayOrigion, rayDirection * attackLength, Color.red);
    }
    public RaycastHit2D[] DetectedCollision(Vector2 position, Vector2 direction)
    {
        return Physics2D.RaycastAll(position, direction, rayLength);
    }
    public RaycastHit2D[] DetectedCollision()
    {
        return Physics2D.RaycastAll(rayOrigion+new Vector2(0,0), rayDirection, distanceWhenStop);
    }
    public void ChangeRayDirection()
    {
        rayDirection = -rayDirection;
    }
    public void SetSide(string direction)
    {
        // "right" points the ray toward negative x and anything else toward positive x; both cases
        // set currentDirection directly.
        if (direction == "right")
        {
            rayDirection = -Vector2.right;
            directionControl.currentDirection = "right";
        }
        else
        {
            rayDirection = Vector2.right;
            directionControl.currentDirection = "left";
        }
    }

    //Called when kiminaro is dead
    public void StopAllThread()
    {
        // Cancels a pending PrepareAttack, AutoRemove and EnableDetector wait.
        StopAllCoroutines();
    }
    public IEnumerator ChangeToPrepareAttack()
    {
        yield return new WaitForSeconds(timeStop);
        // Reads EnemyHealth's flag, not EnemyMove.IsDie used elsewhere in this class.
        if (!healthScript.isDie)
        {
            animator.Play("PrepareAttack");
        }
    }
    public void SetAttackLength(float length)
    {
        attackLength = length;
    }
    //Called from animation event
    public void EnableMove()
    {
        isMoveAttack = true;
    }
    public IEnumerator EnableDetector()
    {
        yield return new WaitForSeconds(1f);
        // This only has an effect if the component was disabled before the wait ends.
        this.enabled = true;
    }
}
