/*
 * Applies and removes a slow-motion mode scaled by rate. SharinganEffect slows global time to
 * 1/rate while speeding up this character's animators, movement, delays and effects, and
 * DisableSharinganEffect undoes it. Each call multiplies or divides the current values, so the two
 * calls must alternate to return to the starting numbers. ResumeWhenSharingan treats an active
 * counter object as the sign that the mode is on.
 */
using UnityEngine;

public class ItachiMediator : MonoBehaviour {

    public AttackScript attackScript;
    public MoveScript moveScript;
    public ItachiFireBall fireSkill;
    public SharinganSkill sharinganSkill;
    public AmaterasuSkill amaterasuSkill;
    public FlickerEffect flickerEffect;
    public Spawner spawner;
    public GameObject fireBall;
    public GameObject atemaruFire;
    public GameObject counter;
    public GameObject miss;
    public float rate = 2;
	// Use this for initialization
	void Start () {
        // The spawner field is always replaced by the singleton here, whatever was assigned in the
        // inspector.
        spawner = Spawner.instance;
	}

    /// <summary>
    /// Disabling before re-applying brings the multiplied values back to base first, so they are
    /// not scaled twice.
    /// </summary>
    public void ResumeWhenSharingan()
    {
        if (counter.activeInHierarchy)
        {
            DisableSharinganEffect();
            SharinganEffect();
        }
    }
    //Called from itachi in fire mode
    public void SharinganEffect()
    {
        // With rate 2, time runs at 0.5 while the animators run at speed 2, moveSpeed is
        // multiplied by 4, distanceMove doubles and the delays below halve.
        Time.timeScale = 1f / rate;
        moveScript.moveSpeed *= rate * 2;
        moveScript.distanceMove *= 2;
        GetComponent<Animator>().speed = rate;
        fireBall.GetComponent<Animator>().speed = rate;
        counter.GetComponent<CounterScript>().speed = 1f / rate;
        counter.SetActive(true);
        attackScript.hit_delayTime *= (1f / rate);
        attackScript.miss_delayTime *= 1f / rate;
        miss.GetComponent<Animator>().speed = rate;
        fireSkill.delayToReturnIdle *= (1f / rate);
        amaterasuSkill.delayToReturnIdle *= (1f / rate);
        sharinganSkill.sharinganEffect.SetActive(true);
        atemaruFire.GetComponent<Animator>().speed = rate;
        // On disable these two are set to fixed values rather than multiplied back, so afterwards
        // they are 0.1 and 1.2 whatever they held before.
        flickerEffect.blinkTime /= rate;
        flickerEffect.duration /= rate;
        spawner.rate = rate;
    }
    //Used for disable sharingan when transform another skill
    public void DisableSharinganEffect()
    {
        Time.timeScale = 1f;
        GetComponent<Animator>().speed = 1f;
        // Each step inverts the matching step in SharinganEffect with the same rate, so rate must
        // not change while the mode is on.
        moveScript.moveSpeed /= (rate * 2);
        moveScript.distanceMove /= 2;
        fireBall.GetComponent<Animator>().speed = 1f;
        counter.GetComponent<CounterScript>().speed = 1f;
        attackScript.hit_delayTime *= (rate);
        attackScript.miss_delayTime *= rate;
        miss.GetComponent<Animator>().speed = 1f;
        fireSkill.delayToReturnIdle *= (rate);
        amaterasuSkill.delayToReturnIdle *= (rate);
        atemaruFire.GetComponent<Animator>().speed = 1f;
        sharinganSkill.sharinganEffect.SetActive(false);
        spawner.rate = 1f;
        flickerEffect.blinkTime = 0.1f;
        flickerEffect.duration = 1.2f;
    }
}
