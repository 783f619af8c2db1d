using UnityEngine;

public class FlickerEffect : MonoBehaviour
{
    public float blinkTime = 0.1f;
    public float duration = 1.2f;
}
