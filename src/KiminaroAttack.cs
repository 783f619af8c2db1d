using UnityEngine;

public class KiminaroAttack : EnemyAttack
{
    void Start()
    {
    }
    //Called when all move end
    public void SetDie()
    {
        // Only sets the Animator bool. The controller's transitions decide what plays.
        GetComponent<Animator>().SetBool("isDie", true);
    }
}
