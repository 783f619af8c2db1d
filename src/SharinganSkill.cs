using UnityEngine;

public class SharinganSkill : MonoBehaviour
{
    public GameObject sharinganEffect;
}
