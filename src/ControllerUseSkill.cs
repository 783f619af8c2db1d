using UnityEngine;

public class ControllerUseSkill : MonoBehaviour
{
    public static ControllerUseSkill Instance;
    public bool isUsingOneSkill;

    void Awake()
    {
        Instance = this;
    }
    public void SetUsingOneSkill()
    {
        isUsingOneSkill = true;
    }
}
