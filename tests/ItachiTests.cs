using UnityEngine;
using Xunit;

public class ItachiTests : Scene
{
    [Fact]
    public void TheClonePullsBackFliesAndAppearsAgain()
    {
        GameObject player = Player(0);
        player.AddComponent<ThrowScript>();
        player.SetActive(true);
        GameObject clone = Make("Clone", 0, "Player");
        ItachiCloneScript script = clone.AddComponent<ItachiCloneScript>();
        clone.AddComponent<Animator>();
        Rigidbody2D body = clone.AddComponent<Rigidbody2D>();
        script.xForce = 5;
        script.yForce = 1;
        script.speedMove = 10;
        script.birdEffect = Make("Bird", 0);
        script.birdEffectTransform = Make("BirdPoint", 3).transform;
        // Rotated 180 about y, the clone faces left, so an xForce of 5 becomes a velocity of -5.
        clone.transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
        clone.SetActive(true);
        // The key counts for the next frame only. That frame starts the skill, blocks attacks,
        // throws and other skills, and hides the clone under the Dissapear tag.
        Engine.PressKey(KeyCode.Space);
        Engine.Run(1);
        Assert.True(ControllerUseSkill.Instance.isUsingOneSkill);
        Assert.False(AttackScript.Instance.canAttack);
        Assert.False(ThrowScript.Instance.canThrow);
        Assert.Equal("Defend", State(clone));
        Assert.Equal("Dissapear", clone.tag);
        Assert.Equal(new Vector2(-5, 1), body.velocity);

        // StartFly makes the body kinematic. Over 5 frames the clone moves 1 unit left along its
        // facing, and the bird effect is shown at the BirdPoint x of 3.
        clone.SendMessage("StartFly");
        float x = clone.transform.position.x;
        Engine.Run(5);
        Assert.True(body.isKinematic);
        Assert.Equal(x - 1, clone.transform.position.x, 3);
        Assert.True(script.birdEffect.activeSelf);
        Assert.Equal(3, script.birdEffect.transform.position.x);
        // FinishFly reverses this: the body is dynamic again, Appear plays and the tag returns to
        // Player.
        clone.SendMessage("FinishFly");
        Assert.False(body.isKinematic);
        Assert.Equal("Appear", State(clone));
        Assert.Equal("Player", clone.tag);
    }

    [Fact]
    public void TheFireBallSkillShowsTheFireBallWithItsSounds()
    {
        GameObject itachi = Make("Itachi", 0, "Player");
        ItachiFireBall skill = itachi.AddComponent<ItachiFireBall>();
        skill.fireBall = Make("FireBall", 0);
        itachi.SetActive(true);
        // The two events are sent in this order, and the sounds must be recorded in the same
        // order, fire first and then katun.
        itachi.SendMessage("InitFireBall");
        itachi.SendMessage("MakeKatumSound");
        Assert.True(skill.fireBall.activeSelf);
        Assert.Equal(new[] { sound.fireSound, sound.katunSound }, audio.played);
    }

    /// <summary>
    /// An inactive object with only an Animator, standing in for the effects whose animation speed
    /// the Sharingan changes.
    /// </summary>
    static GameObject Animated()
    {
        GameObject animated = Make("Animated", 0);
        animated.AddComponent<Animator>();
        return animated;
    }
    /// <summary>
    /// Builds an active Itachi with every part ItachiMediator touches and sets their base values.
    /// It runs one frame so setup has finished before a test changes anything.
    /// </summary>
    ItachiMediator Mediator()
    {
        GameObject itachi = Animated();
        ItachiMediator mediator = itachi.AddComponent<ItachiMediator>();
        mediator.attackScript = itachi.AddComponent<AttackScript>();
        mediator.moveScript = itachi.AddComponent<MoveScript>();
        mediator.fireSkill = itachi.AddComponent<ItachiFireBall>();
        mediator.sharinganSkill = itachi.AddComponent<SharinganSkill>();
        mediator.amaterasuSkill = itachi.AddComponent<AmaterasuSkill>();
        mediator.flickerEffect = itachi.AddComponent<FlickerEffect>();
        mediator.sharinganSkill.sharinganEffect = Make("Sharingan", 0);
        mediator.counter = Make("Counter", 0);
        mediator.counter.AddComponent<CounterScript>();
        mediator.fireBall = Animated();
        mediator.atemaruFire = Animated();
        mediator.miss = Animated();
        mediator.moveScript.moveSpeed = 3;
        mediator.moveScript.distanceMove = 2;
        mediator.attackScript.hit_delayTime = 0.4f;
        mediator.attackScript.miss_delayTime = 0.6f;
        mediator.fireSkill.delayToReturnIdle = 1;
        mediator.amaterasuSkill.delayToReturnIdle = 2;
        itachi.SetActive(true);
        Engine.Run(1);
        return mediator;
    }
    /// <summary>
    /// The order here must match Scaled entry by entry.
    /// </summary>
    static float[] Values(ItachiMediator mediator)
    {
        return new[]
        {
            Time.timeScale, mediator.moveScript.moveSpeed, mediator.moveScript.distanceMove,
            mediator.GetComponent<Animator>().speed, mediator.fireBall.GetComponent<Animator>().speed,
            mediator.miss.GetComponent<Animator>().speed, mediator.atemaruFire.GetComponent<Animator>().speed,
            mediator.counter.GetComponent<CounterScript>().speed, mediator.attackScript.hit_delayTime,
            mediator.attackScript.miss_delayTime, mediator.fireSkill.delayToReturnIdle,
            mediator.amaterasuSkill.delayToReturnIdle, mediator.flickerEffect.blinkTime,
            mediator.flickerEffect.duration, Spawner.instance.rate
        };
    }
    /// <summary>
    /// Paired with the bases set in Mediator: move speed 3 becomes 12 and distance 2 becomes 4, the
    /// animator speeds of 1 become 2, and the delays 0.4, 0.6, 1 and 2 are halved to 0.2, 0.3, 0.5
    /// and 1.
    /// </summary>
    static readonly float[] Scaled = { 0.5f, 12, 4, 2, 2, 2, 2, 0.5f, 0.2f, 0.3f, 0.5f, 1, 0.05f, 0.6f, 2 };

    [Fact]
    public void TheSharinganScalesByRateAndBack()
    {
        ItachiMediator mediator = Mediator();
        float[] before = Values(mediator);
        mediator.SharinganEffect();
        Assert.Equal(Scaled, Values(mediator));
        Assert.True(mediator.counter.activeSelf && mediator.sharinganSkill.sharinganEffect.activeSelf);
        // Disabling must restore every value exactly.
        mediator.DisableSharinganEffect();
        Assert.Equal(before, Values(mediator));
        Assert.False(mediator.sharinganSkill.sharinganEffect.activeSelf);
    }

    [Fact]
    public void ResumingTheSharinganActsOnlyWithTheCounterShownAndDoesNotCompound()
    {
        ItachiMediator mediator = Mediator();
        float[] before = Values(mediator);
        // While the counter is hidden, resuming changes nothing.
        mediator.ResumeWhenSharingan();
        Assert.Equal(before, Values(mediator));
        mediator.SharinganEffect();
        // Resuming twice with the Sharingan on leaves the values at Scaled instead of scaling them
        // again.
        mediator.ResumeWhenSharingan();
        mediator.ResumeWhenSharingan();
        Assert.Equal(Scaled, Values(mediator));
    }
}
