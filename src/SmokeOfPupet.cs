/*
 * Smoke placed under the puppet: Hide turns off the smoke alone, and an animation event
 * deactivates the puppet and ends the skill.
 */
using UnityEngine;

public class SmokeOfPupet : MonoBehaviour {
    public void Hide()
    {
        gameObject.SetActive(false);
    }
    //Called from animation event
    public void HideWithPupet()
    {
        transform.parent.gameObject.SetActive(false);
        Skill2.Instance.FinishSkillAttack2();
    }
}
