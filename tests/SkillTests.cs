/*
 * Checks two player skills. Kiba's dash ignores damage, kills along its ray, turns on taps and
 * then stops. Kisame's water dragon appears at the side of the last accepted use.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SkillTests : Scene
{
    [Fact]
    public void KibasDashIsInvulnerableKillsOnItsRayTurnsOnTapsAndEnds()
    {
        GameObject kiba = Player(0);
        KibaDoubleHeadSkill skill = kiba.AddComponent<KibaDoubleHeadSkill>();
        skill.skillLength = 2;
        skill.speedMoveSkill = 5;
        skill.timeSkill = 0.5f;
        skill.loopName = "Loop";
        skill.endName = "End";
        kiba.SetActive(true);
        GameObject enemy = Enemy(3);
        enemy.SetActive(true);
        Health health = kiba.GetComponent<Health>();
        DirectionControl direction = kiba.GetComponent<DirectionControl>();
        Engine.Run(1);
        // The skill is driven by hand through its animation events. Dying during the dash does not
        // bring the Die state, which comes only after SetNormal.
        skill.UseSkillRight();
        kiba.SendMessage("StartSkill");
        health.Dying("left");
        kiba.SendMessage("ChangeToLoop");
        Assert.Equal("Loop", State(kiba));
        // The enemy at 3 survives 5 frames and is dead after the 6th.
        Engine.Run(5);
        Assert.False(Dead(enemy));
        Engine.Run(1);
        Assert.True(Dead(enemy));
        // After a tap at y 100 the direction is right, and one at x 100, y 500 turns it left. A
        // right-half tap while paused is ignored.
        Engine.Tap(100, 100);
        Engine.Run(1);
        Assert.Equal("right", direction.currentDirection);
        Engine.Tap(100, 500);
        Engine.Run(1);
        Assert.Equal("left", direction.currentDirection);
        GameManager.Instance().gameState = GameState.Paused;
        Engine.Tap(1800, 500);
        // Within 17 frames the dash has reached End, and after that Kiba no longer moves.
        Engine.Run(17);
        Assert.Equal("left", direction.currentDirection);
        Assert.Equal("End", State(kiba));
        float stoppedAt = kiba.transform.position.x;
        Engine.Run(1);
        Assert.Equal(stoppedAt, kiba.transform.position.x);
        kiba.SendMessage("SetNormal");
        health.Dying("right");
        Assert.Equal("Die", State(kiba));
    }

    [Fact]
    public void KisamesDragonSpawnsAtTheSideOfTheLastAcceptedUse()
    {
        GameObject kisame = Player(0);
        KisameWaterDragon skill = kisame.AddComponent<KisameWaterDragon>();
        skill.blackDragon = Make("Dragon", 0);
        skill.blackDragon.AddComponent<ItemScript>();
        skill.blackDragonPointLeft = Make("Left", -2).transform;
        skill.blackDragonPointRight = Make("Right", 2).transform;
        kisame.SetActive(true);
        Engine.Run(1);
        // The left use is accepted and the right one refused. The dragon, the newest object,
        // appears at the left point -2, turned 180 about y with direction left, and the water
        // sound plays once.
        Assert.True(skill.UseSkillLeft());
        Assert.False(skill.UseSkillRight());
        kisame.SendMessage("InitKisameDragon");
        GameObject dragon = Engine.objects.Last();
        Assert.Equal(-2, dragon.transform.position.x);
        Assert.Equal(180, dragon.transform.rotation.eulerAngles.y);
        Assert.Equal("left", dragon.GetComponent<ItemScript>().direction);
        Assert.Equal(new[] { sound.waterSound }, audio.played);
    }
}
