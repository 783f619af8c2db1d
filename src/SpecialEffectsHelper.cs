using UnityEngine;

public class SpecialEffectsHelper : MonoBehaviour
{
    public static SpecialEffectsHelper Instance;
    public GameObject hitEffect1;
    public GameObject kunaiHitEffect;
    // Effect n is effects[n - 1].
    public GameObject[] effects;

    void Awake()
    {
        Instance = this;
    }
    public void HitEffect1(Vector3 position, Quaternion rotation)
    {
        Instantiate(hitEffect1, position, rotation);
    }
    public void KunaiHitEffect(Vector3 position, Quaternion rotation)
    {
        Instantiate(kunaiHitEffect, position, rotation);
    }
    public void GenEffect(int n, GameObject target)
    {
        Instantiate(effects[n - 1], target.transform.position, target.transform.rotation);
    }
    public void GenRandomEffect(GameObject target)
    {
        GenEffect(Random.Range(1, 4), target);
    }
}
