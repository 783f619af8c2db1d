using UnityEngine;

public class EnemyAttack : MonoBehaviour
{
    public float attackLength;

    public void ChangeToAction()
    {
        GetComponent<Animator>().Play("Attack");
    }
}
