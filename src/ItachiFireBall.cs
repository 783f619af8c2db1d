/*
 * Skill whose animation events show the assigned fire ball object and play the skill's sounds.
 * Start caches the animator and rigidbody in the inherited fields.
 */
using UnityEngine;

public class ItachiFireBall : Skill2
{
    private DirectionControl directionControl;
    public GameObject fireBall;

    private void Start()
    {
        animator = GetComponent<Animator>();
        rig2D = GetComponent<Rigidbody2D>();
    }
    //called from animation event
    public void InitFireBall()
    {
        fireBall.SetActive(true);
        SoundManager.Instance.MakeFireSound();
    }
    public void MakeKatumSound()
    {
        SoundManager.Instance.MakeKatunSound();
    }
}
