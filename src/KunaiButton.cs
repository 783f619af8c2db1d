using UnityEngine;

public class KunaiButton : MonoBehaviour
{
    public float coolTime;
    public float coolTimeMax;
}
