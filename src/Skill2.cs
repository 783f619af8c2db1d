using UnityEngine;

/// <summary>
/// Base of the second skills. A use is refused while another skill is in use; otherwise the
/// player turns that way and "Skill2" plays.
/// </summary>
public class Skill2 : MonoBehaviour
{
    public static Skill2 Instance;
    protected Animator animator;
    protected Rigidbody2D rig2D;
    protected DetectorCollision DetectorCollision;
    public float delayToReturnIdle;

    void Awake()
    {
        Instance = this;
    }
    protected void Start()
    {
        animator = GetComponent<Animator>();
        rig2D = GetComponent<Rigidbody2D>();
        DetectorCollision = GetComponent<DetectorCollision>();
    }
    public virtual bool UseSkillRight()
    {
        return UseSkill("right");
    }
    public virtual bool UseSkillLeft()
    {
        return UseSkill("left");
    }
    bool UseSkill(string direction)
    {
        if (ControllerUseSkill.Instance.isUsingOneSkill)
        {
            return false;
        }
        ControllerUseSkill.Instance.SetUsingOneSkill();
        GetComponent<DirectionControl>().changeDirection(direction);
        animator.Play("Skill2");
        return true;
    }
    public void FinishSkillAttack2()
    {
        ControllerUseSkill.Instance.isUsingOneSkill = false;
        AttackScript.Instance.AutoReturn(delayToReturnIdle);
    }
    public virtual void FinishSkillAttackWhenMissBoss()
    {
        FinishSkillAttack2();
    }
}
