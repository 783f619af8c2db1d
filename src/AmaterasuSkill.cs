using UnityEngine;

public class AmaterasuSkill : MonoBehaviour
{
    public float delayToReturnIdle;
}
