/*
 * A throw that spends two kunai at once, then resets both buttons' cooldowns, clears the skill
 * lock, schedules the return to idle and re-enables attacking.
 */
using UnityEngine;


public class KankuroThrow : ThrowScript
{
    public KunaiButton[] kunaiButtons;

    public void ThrowItem()
    {
        // Kunai are spent only when more than one is held; with one left, nothing is spent, but
        // the cooldowns and the rest still run.
        if (GameManagerTest.instance.currentKunai > 1)
        {
            GameManagerTest.instance.ThrowKunai();
            GameManagerTest.instance.ThrowKunai();
        }
        kunaiButtons[0].coolTime = kunaiButtons[0].coolTimeMax;
        kunaiButtons[1].coolTime = kunaiButtons[1].coolTimeMax;
        ControllerUseSkill.Instance.isUsingOneSkill = false;
        AttackScript.Instance.AutoReturn(timeToReturnAfterThrow);
        AttackScript.Instance.SetCanAttack();
    }
}
