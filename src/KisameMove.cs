/*
 * Moves an enemy along its local negative x each frame unless it has been hit or is paused. About
 * 70% of instances may pause once: the first time the detector finds a Player within a random 2.3
 * to 2.8 unit range, movement stops for timeStop seconds and then resumes, and hasStop prevents
 * any later pause.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KisameMove : EnemyMove
{
    protected RaycastHit2D[] hits;
    public float stopRange;
    private bool isStopMove;
    private bool hasStop;
    public float timeStop = 0.3f;
    private bool isStopable;

    /// <summary>
    /// This hides EnemyMove's Awake, so calling base.Awake keeps the base setup running.
    /// </summary>
    new void Awake()
    {
        base.Awake();
        stopRange = UnityEngine.Random.Range(2.3f, 2.8f);
        // Random.value lies in 0 to 1, so values above 0.3 make roughly 70% of instances able to
        // stop.
        if (Random.value > 0.3f) isStopable = true;
        else isStopable = false;
    }
    // Update is called once per frame
    void Update()
    {
        if (!isGetHit && !isStopMove)
        {
            if (directionControl.currentDirection == "right")
            {
                transform.Translate(new Vector2(-moveSpeed * Time.deltaTime,0));
            }
            else
            {
                transform.Translate(new Vector2(-moveSpeed * Time.deltaTime, 0));
            }
            if (!hasStop && isStopable)
            {
                // The detector is queried only until the first stop or when the instance cannot
                // stop, which avoids a raycast every frame.
                hits = enemyDetectorCollision.DetectedCollision(stopRange);
                foreach (RaycastHit2D hit in hits)
                {
                    if (hit.collider.tag == "Player")
                    {
                        isStopMove = true;
                        hasStop = true;
                        StartCoroutine(StartMoveAgain());
                        break;
                    }
                }
            }
        }
    }
    public IEnumerator StartMoveAgain()
    {
        yield return new WaitForSeconds(timeStop);
        isStopMove = false;
    }
    /// <summary>
    /// Use for test
    /// </summary>
    public void ShowControlPanel()
    {
    }
}
