/*
 * Checks Kankuro's puppet skills. The constructor builds a Kankuro player with KankuroSkill2 and
 * an inactive puppet, with smoke and an active fire parented to it. Each test activates only what
 * it exercises. AssertHidden checks the end state that several paths share: smoke showing
 * SmokeHide, puppet alpha 0 and fire inactive.
 */
using UnityEngine;
using Xunit;

public class KankuroTests : Scene
{
    KankuroSkill2 skill;
    PupetPhunLua pupet;

    public KankuroTests()
    {
        GameObject kankuro = Player(0);
        skill = kankuro.AddComponent<KankuroSkill2>();
        skill.delayToReturnIdle = 0.2f;
        kankuro.SetActive(true);
        GameObject puppet = Make("Pupet", 0);
        puppet.AddComponent<SpriteRenderer>();
        puppet.AddComponent<BoxCollider2D>();
        skill.pupet = pupet = puppet.AddComponent<PupetPhunLua>();
        pupet.moveSpeed = 5;
        pupet.time = 0.5f;
        pupet.smoke = Make("Smoke", 0);
        pupet.smoke.AddComponent<Animator>();
        pupet.smoke.AddComponent<SmokeOfPupet>();
        pupet.fire = Make("Fire", 0);
        pupet.fire.SetActive(true);
        pupet.smoke.transform.parent = pupet.fire.transform.parent = puppet.transform;
    }

    void AssertHidden()
    {
        Assert.True(pupet.smoke.activeSelf);
        Assert.Equal("SmokeHide", State(pupet.smoke));
        Assert.Equal(0, pupet.GetComponent<SpriteRenderer>().color.a);
        Assert.False(pupet.fire.activeSelf);
    }

    [Fact]
    public void MissingTheBossHidesThePuppetWithSmoke()
    {
        pupet.gameObject.SetActive(true);
        // Missing the boss must leave the same hidden state as the puppet's time running out.
        skill.FinishSkillAttackWhenMissBoss();
        AssertHidden();
    }

    [Fact]
    public void TheDoubleThrowThrowsTwoKunaiOnlyWhenMoreThanOneIsLeft()
    {
        GameManagerTest manager = Make("Manager", 0).AddComponent<GameManagerTest>();
        manager.kunai = Make("Kunai", 0);
        manager.kunai.AddComponent<ItemScript>();
        manager.currentKunai = 3;
        manager.gameObject.SetActive(true);
        KankuroThrow throwing = skill.gameObject.AddComponent<KankuroThrow>();
        throwing.kunaiButtons = new[] { skill.gameObject.AddComponent<KunaiButton>(), skill.gameObject.AddComponent<KunaiButton>() };
        throwing.timeToReturnAfterThrow = 0.1f;
        // Two rounds starting from 3 kunai. The first throw uses two and leaves 1. The second,
        // with only one left, throws none, so the count stays 1 and still two clones exist. In
        // each round the second button's cooldown is set to 3, and the player may attack and use
        // skills again.
        foreach (int left in new[] { 1, 1 })
        {
            throwing.kunaiButtons[0].coolTimeMax = throwing.kunaiButtons[1].coolTimeMax = 3;
            ControllerUseSkill.Instance.isUsingOneSkill = true;
            AttackScript.Instance.canAttack = false;
            skill.gameObject.SendMessage("ThrowItem");
            Assert.Equal(left, manager.currentKunai);
            Assert.Equal(2, Count("Kunai(Clone)"));
            Assert.Equal(3, throwing.kunaiButtons[1].coolTime);
            Assert.False(ControllerUseSkill.Instance.isUsingOneSkill);
            Assert.True(AttackScript.Instance.canAttack);
        }
        // Within 6 frames the throw's return delay of 0.1 has passed and Kankuro is back to Idle.
        Engine.Run(6);
        Assert.Equal("Idle", State(skill.gameObject));
    }

    [Fact]
    public void TheBombFliesExplodesOnAnEnemyKillsOnItsRayAndIsRestoredOutOfView()
    {
        // Within 11 frames the bomb reaches the near enemy and plays Explosion without killing it.
        // Setting hasExplosion and a new sprite lets the next frame kill both enemies on its ray.
        GameObject near = Enemy(3);
        GameObject far = Enemy(5);
        near.SetActive(true);
        far.SetActive(true);
        GameObject bomb = Make("Bomb", 0);
        Sprite first = new Sprite();
        bomb.AddComponent<SpriteRenderer>().sprite = first;
        bomb.AddComponent<Animator>();
        bomb.AddComponent<BoxCollider2D>();
        PupetBomb script = bomb.AddComponent<PupetBomb>();
        script.moveSpeedX = 10;
        script.origion = bomb.transform;
        script.length = 3;
        bomb.SetActive(true);
        Engine.Run(11);
        Assert.Equal("Explosion", State(bomb));
        Assert.False(Dead(near));
        script.hasExplosion = true;
        bomb.GetComponent<SpriteRenderer>().sprite = new Sprite();
        Engine.Run(1);
        Assert.True(Dead(near) && Dead(far));
        // At x 20 it is out of view. Within a frame it is deactivated and its first sprite
        // restored.
        bomb.transform.position = new Vector3(20, 0, 0);
        Engine.Run(1);
        Assert.False(bomb.activeSelf);
        Assert.Same(first, bomb.GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void ThePuppetsFireKillsEveryEnemyOnItsRayAndHides()
    {
        // The fire at 0 faces left, so its ray of length 4 covers -2 and -3 but not the enemy at
        // 2.
        GameObject behind = Enemy(-2);
        GameObject ahead = Enemy(-3);
        GameObject other = Enemy(2);
        PupetFireBall fire = pupet.fire.AddComponent<PupetFireBall>();
        fire.origion = pupet.transform;
        fire.length = 4;
        fire.startSprite = new Sprite();
        pupet.fire.AddComponent<SpriteRenderer>();
        pupet.fire.transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
        // Detached from the puppet, which stays inactive in this test.
        pupet.fire.transform.parent = null;
        foreach (GameObject g in new[] { behind, ahead, other, pupet.fire })
        {
            g.SetActive(true);
        }
        Engine.Run(1);
        Assert.True(Dead(behind) && Dead(ahead));
        Assert.False(Dead(other));
        fire.Hide();
        Assert.Same(fire.startSprite, pupet.fire.GetComponent<SpriteRenderer>().sprite);
        Assert.False(pupet.fire.activeSelf);
    }

    [Fact]
    public void ThePuppetMovesKillsTurnsOnTapsAndHidesAfterItsTime()
    {
        GameObject enemy = Enemy(2);
        enemy.SetActive(true);
        // Activation shows the puppet fully opaque, at alpha 255.
        pupet.gameObject.SetActive(true);
        Assert.Equal(255, pupet.GetComponent<SpriteRenderer>().color.a);
        Engine.Run(11);
        Assert.True(Dead(enemy));
        Assert.Equal(new[] { sound.hitSounds[0] }, audio.played);
        // A tap at x 100, y 500 turns the puppet and the player to the left. The tap at y 200 and
        // the tap made while paused leave it facing left, at x 0.8.
        Engine.Tap(100, 500);
        Engine.Run(1);
        Assert.Equal(180, pupet.transform.rotation.eulerAngles.y);
        Assert.Equal("left", AttackScript.Instance.directionControl.currentDirection);
        Engine.Tap(1800, 200);
        Engine.Run(1);
        GameManager.Instance().gameState = GameState.Paused;
        Engine.Tap(1800, 500);
        Engine.Run(1);
        Assert.Equal(180, pupet.transform.rotation.eulerAngles.y);
        Assert.Equal(0.8f, pupet.transform.position.x, 3);
        // Within 11 more frames its time runs out and it ends hidden.
        Engine.Run(11);
        AssertHidden();
    }

    [Fact]
    public void TheSmokeHidesItselfOrThePuppetAndEndsTheSkill()
    {
        pupet.gameObject.SetActive(true);
        pupet.smoke.SetActive(true);
        // Hide deactivates only the smoke, and a frame later the skill is usable again.
        // HideWithPupet deactivates the puppet, frees the player for skills, and within 11 frames
        // Kankuro is back to Idle.
        pupet.smoke.SendMessage("Hide");
        Assert.False(pupet.smoke.activeSelf);
        Engine.Run(1);
        Assert.True(skill.UseSkillRight());
        pupet.smoke.SendMessage("HideWithPupet");
        Assert.False(pupet.gameObject.activeSelf);
        Assert.False(ControllerUseSkill.Instance.isUsingOneSkill);
        Engine.Run(11);
        Assert.Equal("Idle", State(skill.gameObject));
    }
}
