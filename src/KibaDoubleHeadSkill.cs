/*
 * Runs a dash skill. StartSkill sets the player's Health isDie flag and plays a seal sound. An
 * animation event then calls ChangeToLoop, which plays the loop animation, starts movement and
 * starts a timer. After timeSkill seconds FinishSkill stops movement and plays the end animation.
 * While moving, clicks above the bottom fifth of the screen turn the character each frame, every
 * Enemy-tagged collider on a ray of skillLength dies, and the character moves along its local x.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KibaDoubleHeadSkill : Skill2 {
    public float skillLength;
    RaycastHit2D[] hits;
    private bool isUsingSkill;
    DirectionControl directionControl;
    private Vector3 targetPoint;
    public float speedMoveSkill;
    public float timeSkill;
    public string loopName;
    public string endName;
    public bool isMoving = false;
    private void Start()
    {
        // Skill2's setup runs before DirectionControl is cached.
        base.Start();
        directionControl = GetComponent<DirectionControl>();
    }
    private void Update()
    {
        if (isMoving)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // On a screen 1080 high, Screen.height / 5 is 216, so clicks at or below y 216 are
                // ignored. A click exactly at the horizontal middle turns neither way.
                if ((Input.mousePosition.y > Screen.height / 5) && GameManager.Instance().gameState != GameState.Paused)
                {
                    //If user clicked to the right zone of screen 
                    if (Input.mousePosition.x > Screen.width / 2)
                    {
                        directionControl.changeDirection("right");
                    }
                    //If user clicked to the left zone of screen 
                    if (Input.mousePosition.x < Screen.width / 2)
                    {
                        directionControl.changeDirection("left");
                    }
                }
            }
            // These writes go to the shared detector and stay there after the skill ends; this
            // class never restores them.
            DetectorCollision.rayOrigion = transform.position;
            DetectorCollision.rayLength = skillLength;
            hits = DetectorCollision.DetectedCollision();
            foreach (RaycastHit2D hit in hits)
            {
                if (hit.collider.tag == "Enemy")
                {
                    SoundManager.Instance.MakeRandomHitSound();
                    // The integer Random.Range excludes its upper bound, so the effect index is 1,
                    // 2 or 3.
                    SpecialEffectsHelper.Instance.GenEffect(Random.Range(1, 4), hit.collider.gameObject);
                    hit.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
                }
            }
            transform.Translate(new Vector2(speedMoveSkill * Time.deltaTime, 0));
        }
    }
    public void StartSkill()
    {
        GetComponent<Health>().isDie = true;
        SoundManager.Instance.MakeSealSound();
    }
    //Called from animation event
    public void ChangeToLoop()
    {
        animator.Play(loopName);
        // The timer starts with the loop, so timeSkill counts loop time only, not the opening
        // animation.
        StartCoroutine(FinishSkill());
        isMoving = true;    
    }
    // Opposive of StartSkill()
    void SetNormal()
    {
        isUsingSkill = false;
        GetComponent<Health>().isDie = false;
        gameObject.tag = "Player";
    }
    public IEnumerator FinishSkill()
    {
        yield return new WaitForSeconds(timeSkill);
        isMoving = false;
        
        animator.Play(endName);
    }
    public void MakeHandSealSkillSound()
    {
        SoundManager.Instance.MakeSealSound();
    }
    public void MakeKunaiSound()
    {
        SoundManager.Instance.MakeKunaiSound();
    }
    public void MakeMissSound()
    {
        SoundManager.Instance.MakeMissSound();
    }
}
