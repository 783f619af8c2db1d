/*
 * Projectile based on ItemScript that handles enemy contact through the skill death path. It plays
 * a random hit sound, kills the enemy, shows a hit effect and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemFireBallScript : ItemScript
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            SoundManager.Instance.MakeRandomHitSound();
            EnemyMove enemyControl = other.gameObject.GetComponent<EnemyMove>();
            if (enemyControl != null)
            {
                // Movement is turned off first, only when the enemy has an EnemyMove, so it stops
                // before dying.
                enemyControl.enabled = false;
            }
            other.gameObject.GetComponent<AbstractEnemy>().DyingBySkill();
            SpecialEffectsHelper.Instance.HitEffect1(other.gameObject.transform.position, other.gameObject.transform.rotation);
            Destroy(this.gameObject);
        }
    }
}
