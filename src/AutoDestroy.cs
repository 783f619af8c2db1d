/*
 * Once no camera sees the object, it reports a kill to the spawner and destroys itself.
 */
using UnityEngine;

public class AutoDestroy : MonoBehaviour {

    void OnBecameInvisible()
    {
        Spawner.instance.KillEnemy();
        Destroy(this.gameObject);
    }
}
