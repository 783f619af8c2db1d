using UnityEngine;

/// <summary>
/// Dies once: the tag leaves "Enemy" so rays and triggers pass it by, "Die" plays, the kill is
/// counted and the object is destroyed 1 second later.
/// </summary>
public class EnemyHealth : AbstractEnemy
{
    public bool isDie;

    public override void Dying()
    {
        EnemyMove enemyMove = GetComponent<EnemyMove>();
        if (!isDie && enemyMove != null)
        {
            enemyMove.isGetHit = true;
        }
        DyingBySkill();
    }
    public override void DyingBySkill()
    {
        if (isDie)
        {
            return;
        }
        isDie = true;
        gameObject.tag = "Untagged";
        GetComponent<Animator>().Play("Die");
        Spawner.instance.KillEnemy();
        Destroy(gameObject, 1f);
    }
}
