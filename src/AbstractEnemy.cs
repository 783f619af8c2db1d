using UnityEngine;

public abstract class AbstractEnemy : MonoBehaviour
{
    //Killed by a kunai
    public abstract void Dying();
    //Killed by a skill
    public abstract void DyingBySkill();
}
