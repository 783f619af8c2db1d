/*
 * Flies a puppet bomb along its own axes until an Enemy touches it, which plays the Explosion
 * animation. Once hasExplosion is true, it stops moving and each frame casts a ray of length from
 * origion in its facing direction, killing every Enemy hit through the skill death path. Leaving
 * the screen or calling Hide deactivates it, and OnDisable puts back the sprite captured in Awake.
 */
using UnityEngine;

public class PupetBomb : MonoBehaviour {
    public bool hasExplosion = false;
    public float moveSpeedX;
    public float moveSpeedY;
    public Sprite startSprite;
    RaycastHit2D[] hits;
    public Transform origion;
    public float length;
    // Use this for initialization
    private void Awake()
    {
        // Captured in Awake, before any animation has changed the sprite, so OnDisable can restore
        // the first frame.
        startSprite = GetComponent<SpriteRenderer>().sprite;
    }
    // Update is called once per frame
    void Update () {
        if (!hasExplosion)
        {
            transform.Translate(new Vector2(moveSpeedX * Time.deltaTime, moveSpeedY * Time.deltaTime));
        }
        else
        {
            // The ray is cast every frame, so an enemy that stays on it is hit again on each
            // frame.
            hits = Physics2D.RaycastAll(origion.position, GetRayDirection(), length);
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
                            enemyControl.enabled = false;
                        }
                        hit.collider.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
                        SpecialEffectsHelper.Instance.GenRandomEffect(hit.collider.gameObject);
                    }
                }
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Contact only starts the animation; this method does not set hasExplosion.
        if(other.gameObject.tag=="Enemy" && !hasExplosion)
        {
            GetComponent<Animator>().Play("Explosion");
        }
    }
    private void OnDisable()
    {
        GetComponent<SpriteRenderer>().sprite = startSprite;
    }
    void OnBecameInvisible()
    {
        gameObject.SetActive(false);
    }
    public Vector2 GetRayDirection()
    {
        // The int cast truncates, so an angle of 179.99 becomes 179 and counts as facing positive
        // x.
        if ((int)transform.rotation.eulerAngles.y == 180)
        {
            return -Vector2.right;
        }
        return Vector2.right;
    }
    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
