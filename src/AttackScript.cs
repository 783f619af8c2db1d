using System.Collections;
using UnityEngine;

public class AttackScript : MonoBehaviour
{
    public static AttackScript Instance;
    public bool canAttack = true;
    public DirectionControl directionControl;
    public float hit_delayTime;
    public float miss_delayTime;

    void Awake()
    {
        Instance = this;
        directionControl = GetComponent<DirectionControl>();
    }
    public void SetCanAttack()
    {
        canAttack = true;
    }
    public void AutoReturn(float delay)
    {
        StartCoroutine(ReturnToIdle(delay));
    }
    public void CancelAutoReturn()
    {
        StopAllCoroutines();
    }
    IEnumerator ReturnToIdle(float delay)
    {
        yield return new WaitForSeconds(delay);
        GetComponent<Animator>().Play("Idle");
    }
}
