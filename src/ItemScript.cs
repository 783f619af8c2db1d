/*
 * Moves a thrown item along its local x each frame. On touching an Enemy-tagged object it plays
 * the kunai sound, kills the enemy, shows the kunai hit effect and destroys itself. It also
 * destroys itself once no camera sees it.
 */
using UnityEngine;

public class ItemScript : MonoBehaviour {
    public string direction;
    public float moveSpeed;

    public void Update() {
        // Translate is in local space, so an item spawned with a y rotation of 180 travels toward
        // negative world x.
        transform.Translate(new Vector2(moveSpeed * Time.deltaTime, 0));        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Enemy")
        {
            SoundManager.Instance.MakeKunaiSound();
            other.gameObject.GetComponent<AbstractEnemy>().Dying();
            SpecialEffectsHelper.Instance.KunaiHitEffect(other.gameObject.transform.position, other.gameObject.transform.rotation); 
            Destroy(this.gameObject);
        }
    }

    //Auto dissappear object when get out range
    void OnBecameInvisible()
    {
        Destroy(this.gameObject);
    }
}
