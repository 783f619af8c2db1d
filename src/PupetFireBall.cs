/*
 * Each frame casts a ray of length from origion in the object's facing direction and kills every
 * Enemy it crosses, with a hit sound and a random effect. Hide restores startSprite and
 * deactivates the object.
 */
using UnityEngine;

public class PupetFireBall : MonoBehaviour {
    public Sprite startSprite;
    public Transform origion;
    public float length;
    RaycastHit2D[] hits;
    // Update is called once per frame
    void Update () {
        hits = Physics2D.RaycastAll(origion.position, GetRayDirection(), length);
        Debug.DrawRay(origion.position, origion.rotation*Vector3.forward*length, Color.red);
        if (hits.Length > 0)
        {
            foreach (RaycastHit2D hit in hits)
            {
                if (hit.collider.tag == "Enemy")
                {
                    SoundManager.Instance.MakeRandomHitSound();
                    EnemyMove enemyControl = hit.collider.gameObject.GetComponent<EnemyMove>();
                    if (enemyControl != null)
                    {
                        // Movement is turned off first, only when the enemy has an EnemyMove, so
                        // it stops before dying.
                        enemyControl.enabled = false;
                    }
                    hit.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
                    SpecialEffectsHelper.Instance.GenRandomEffect(hit.collider.gameObject);
                }
            }
        }
    }
    public Vector2 GetRayDirection()
    {
        // The int cast truncates, so only angles from 180 up to just under 181 count as facing
        // negative x.
        if ((int)transform.rotation.eulerAngles.y == 180)
        {
            return -Vector2.right;
        }
        return Vector2.right;
    }
    public void Hide()
    {
        GetComponent<SpriteRenderer>().sprite = startSprite;
        gameObject.SetActive(false);
    }
}
