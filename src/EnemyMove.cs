using UnityEngine;

public class EnemyMove : MonoBehaviour
{
    public float moveSpeed;
    public bool isGetHit;
    protected DirectionControl directionControl;
    protected EnemyDetectorCollision enemyDetectorCollision;

    protected void Awake()
    {
        directionControl = GetComponent<DirectionControl>();
        enemyDetectorCollision = GetComponent<EnemyDetectorCollision>();
    }
    // Walks along negative local x, so the rotation decides the real direction.
    void Update()
    {
        if (!isGetHit)
        {
            transform.Translate(new Vector2(-moveSpeed * Time.deltaTime, 0));
        }
    }
    public bool IsDie()
    {
        return GetComponent<EnemyHealth>().isDie;
    }
}
