using UnityEngine;

public class CounterScript : MonoBehaviour
{
    public float speed = 1;
}
