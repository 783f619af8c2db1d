/*
 * Skill that records which side it was used on and, from an animation event, spawns the dragon
 * prefab at the matching point with the character's rotation. It also sets the spawned item's
 * direction string. UseSkillRight and UseSkillLeft record the side only when the base call reports
 * success.
 */
using UnityEngine;

public class KisameWaterDragon : Skill2
{
    public GameObject blackDragon;
    public Transform blackDragonPointLeft;
    public Transform blackDragonPointRight;
    private string side;
    //Called from animation event
    public void InitKisameDragon()
    {
        SoundManager.Instance.MakeWaterSound();
        // side starts null, so an event that fires before any successful use spawns at the right
        // point.
        if (side == "left")
        {
            GameObject dragon = Instantiate(blackDragon, blackDragonPointLeft.position, gameObject.transform.rotation);
            dragon.GetComponent<ItemScript>().direction = "left";
        }
        else
        {
            GameObject dragon = Instantiate(blackDragon, blackDragonPointRight.position, gameObject.transform.rotation);
            dragon.GetComponent<ItemScript>().direction = "right";
        }
    }
    public override bool UseSkillRight()
    {
        if (base.UseSkillRight())
        {
            side = "right";
            return true;
        }
        return false;
    }
    public override bool UseSkillLeft()
    {
        if (base.UseSkillLeft())
        {
            side = "left";
            return true;
        }
        return false;
    }
    public void MakeJustsuSound()
    {
        SoundManager.Instance.MakeSealSound();
    }
    public void MakeWaterSound()
    {
        SoundManager.Instance.MakeWaterSound();
    }
}
