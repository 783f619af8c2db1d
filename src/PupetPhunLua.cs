/*
 * Drives a puppet that, once enabled, becomes visible and travels along its local x. Clicks above
 * the bottom fifth of the screen turn both the puppet and the player's direction control. After
 * time seconds, or on Hide, it shows the smoke playing SmokeHide, makes its sprite transparent and
 * turns off the fire. It stays active and keeps moving and colliding until something deactivates
 * it. Enemies entering its trigger die through the skill death path.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PupetPhunLua : MonoBehaviour {
    public GameObject smoke;
    public GameObject fire;
    public float moveSpeed;
    public float time;

    void OnEnable()
    {
        // Restores full alpha on every enable, undoing the transparency set by AutoHide and Hide,
        // and restarts the hide timer.
        GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 255);
        // Unity stops coroutines when the object is deactivated, so hiding early cancels this
        // timer.
        StartCoroutine(AutoHide(time));
    }
    // Update is called once per frame
    public void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if ((Input.mousePosition.y > Screen.height / 5) && GameManager.Instance().gameState!= GameState.Paused)
            {
                if (Input.mousePosition.x > Screen.width / 2)
                {
                    // A click exactly at the horizontal middle turns neither way.
                    TurnRight();
                }
                //If user clicked to the left zone of screen 
                if (Input.mousePosition.x < Screen.width / 2)
                {
                    TurnLeft();
                }
            }

        }
        transform.Translate(new Vector2(moveSpeed * Time.deltaTime, 0));
    }
    IEnumerator AutoHide(float time)
    {
        yield return new WaitForSeconds(time);
        smoke.SetActive(true);
        smoke.GetComponent<Animator>().Play("SmokeHide");
        transform.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0);
        fire.SetActive(false);
    }
    public void Hide()
    {
        smoke.SetActive(true);
        smoke.GetComponent<Animator>().Play("SmokeHide");
        transform.GetComponent<SpriteRenderer>().color = new Color(255, 255, 255, 0);
        fire.SetActive(false);
    }
    public void TurnRight()
    {
        // Because Translate is local, a y rotation of 0 moves the puppet toward positive x and 180
        // toward negative x.
        transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
        AttackScript.Instance.directionControl.changeDirection("right");
    }
    public void TurnLeft()
    {
        AttackScript.Instance.directionControl.changeDirection("left");
        transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
    }
    public Vector2 GetRayDirection()
    {
        // The mapping is the reverse of the bomb's: a y rotation of 180 gives positive x here.
        if ((int)transform.rotation.eulerAngles.y == 180)
        {
            return Vector2.right;
        }
        return -Vector2.right;
    }
    public void ShowFire()
    {
        fire.SetActive(true);
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // This still fires after AutoHide, since only the sprite's alpha changes.
        if (other.gameObject.tag == "Enemy")
        {
            SoundManager.Instance.MakeRandomHitSound();
            if (other.gameObject.GetComponent<EnemyMove>() != null)
            {
                other.gameObject.GetComponent<EnemyMove>().enabled = false;
            }
            other.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
            SpecialEffectsHelper.Instance.GenRandomEffect(other.gameObject);
        }
    }
    public string GetDirection()
    {
        if ((int)transform.rotation.eulerAngles.y == 180)
        {
            return "right";
        }
        return "left";
    }
}
