/*
 * Drives a clone that Space pulls back. Pulling back blocks other skills, attacks and throws,
 * plays Defend, retags the clone "Dissapear" and pushes it with a force whose x sign follows its
 * facing. Animation events then call StartFly, which makes the body kinematic, shows the bird
 * effect at its marker and moves the clone each frame, and FinishFly, which restores physics,
 * plays Appear and retags it "Player".
 */
using UnityEngine;

public class ItachiCloneScript : MonoBehaviour {

    public GameObject birdEffect;
    public Transform birdEffectTransform;
    public float xForce;
    public float yForce;
    public float speedMove;
    public bool isFlying;

    void Update()
    {
        if (isFlying)
        {
            // Translate works in local space, so a clone rotated 180 on y moves toward negative
            // world x.
            transform.Translate(new Vector2(speedMove * Time.deltaTime, 0));
        }
        if (Input.GetKeyDown(KeyCode.Space))
        {
            PullBack();
        }
    }
    public void PullBack()
    {
        ControllerUseSkill.Instance.SetUsingOneSkill();
        AttackScript.Instance.canAttack = false;
        AttackScript.Instance.CancelAutoReturn();
        ThrowScript.Instance.canThrow = false;
        GetComponent<Animator>().Play("Defend");
        gameObject.tag = "Dissapear";
        GetComponent<Rigidbody2D>().AddForce(new Vector2(xForce * GetDirection(), yForce));
    }
    //Called from animation event
    public void StartDefend()
    {
        gameObject.tag = "Dissapear";
        GetComponent<Rigidbody2D>().AddForce(new Vector2(xForce * GetDirection(), yForce));
    }
    int GetDirection()
    {
        // The y Euler angle must equal exactly 180 for the force's x to be negated; any other
        // angle pushes toward positive x.
        if (transform.rotation.eulerAngles.y == 180)
        {
            return -1;
        }
        return 1;
    }
    public void StartFly()
    {
        GetComponent<Rigidbody2D>().isKinematic = true;
        isFlying = true;
        birdEffect.transform.position = birdEffectTransform.position;
        birdEffect.transform.rotation = birdEffectTransform.rotation;
        birdEffect.SetActive(true);
    }
    public void FinishFly()
    {
        isFlying = false;
        GetComponent<Rigidbody2D>().isKinematic = false;
        GetComponent<Animator>().Play("Appear");
        gameObject.tag = "Player";
    }
}
