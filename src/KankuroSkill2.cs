/*
 * The miss-on-boss ending only hides the assigned puppet and does not call the base version.
 */
using UnityEngine;

public class KankuroSkill2 : Skill2 {

    public PupetPhunLua pupet;

    public override void FinishSkillAttackWhenMissBoss()
    {
        pupet.Hide();
    }
}
