using UnityEngine;
using Xunit;

public class EnemyTests : Scene
{
    [Fact]
    public void AnEnemyLeavingTheViewIsCountedAndDestroyed()
    {
        // At 9.85 the enemy starts just inside the view edge. One frame keeps it visible and the
        // second carries it out, which fires OnBecameInvisible once, so the count and removal are
        // checked only after that second frame.
        GameObject enemy = Enemy(9.85f);
        enemy.AddComponent<AutoDestroy>();
        enemy.GetComponent<EnemyMove>().moveSpeed = -5;
        enemy.SetActive(true);
        Engine.Run(1);
        // A GameObject converts to false once destroyed, so these asserts check whether it still
        // exists.
        Assert.True(enemy);
        Engine.Run(1);
        Assert.Equal(1, spawner.killCount);
        Assert.False(enemy);
    }

    [Fact]
    public void AnEnemyKilledTwiceIsCountedOnceAndDestroyedASecondLater()
    {
        GameObject enemy = Enemy(0);
        enemy.SetActive(true);
        // Both death paths run back to back. The second call must neither count again nor undo the
        // untagging, Die state and cleared hit flag left by the first.
        enemy.GetComponent<EnemyHealth>().DyingBySkill();
        enemy.GetComponent<EnemyHealth>().Dying();
        Assert.Equal(1, spawner.killCount);
        Assert.Equal("Untagged", enemy.tag);
        Assert.Equal("Die", State(enemy));
        Assert.False(enemy.GetComponent<EnemyMove>().isGetHit);
        // It must survive 49 frames and be gone after 51.
        Engine.Run(49);
        Assert.True(enemy);
        Engine.Run(2);
        Assert.False(enemy);
    }

    [Fact]
    public void KabutoStopsAttacksEveryTwoSecondsAndWalksOnWhenThePlayerLeaves()
    {
        GameObject player = Player(0);
        player.SetActive(true);
        GameObject kabuto = Enemy(-3);
        kabuto.AddComponent<KabutoDetectorCollision>();
        kabuto.AddComponent<EnemyAttack>().attackLength = 0.55f;
        kabuto.GetComponent<EnemyMove>().moveSpeed = 5;
        kabuto.SetActive(true);
        Engine.Run(1);
        kabuto.GetComponent<KabutoDetectorCollision>().SetSide("left");
        Engine.Run(16);
        Assert.False(kabuto.GetComponent<EnemyMove>().enabled);
        Assert.Equal("Attack", State(kabuto));
        // Idle is forced here so the next Attack can only come from the repeat timer: it must not
        // return within 95 frames but must within 105.
        kabuto.GetComponent<Animator>().Play("Idle");
        Engine.Run(95);
        Assert.Equal("Idle", State(kabuto));
        Engine.Run(10);
        Assert.Equal("Attack", State(kabuto));
        // It stopped at -1.5, 1.5 units short of the player at 0, and has not moved while
        // attacking.
        Assert.Equal(-1.5f, kabuto.transform.position.x, 3);
        player.transform.position = new Vector3(5, 0, 0);
        Engine.Run(1);
        Assert.True(kabuto.GetComponent<EnemyMove>().enabled);
    }

    [Fact]
    public void KiminaroSetDieSetsTheAnimatorFlag()
    {
        GameObject kiminaro = Enemy(0);
        kiminaro.AddComponent<KiminaroAttack>();
        kiminaro.SetActive(true);
        kiminaro.SendMessage("SetDie");
        Assert.True(kiminaro.GetComponent<Animator>().GetBool("isDie"));
    }

    /// <summary>
    /// Setup shared by the Kiminaro tests. From 5 the kiminaro walks in, then stops in
    /// PrepareAttack and holds still. After EnableMove is sent it reaches the player at 0 and kills
    /// them, with the player's direction left as right. It is returned with the kill not yet
    /// counted.
    /// </summary>
    GameObject KiminaroAfterHit()
    {
        GameObject player = Player(0);
        player.SetActive(true);
        Health health = player.GetComponent<Health>();
        GameObject kiminaro = Enemy(5);
        KiminaroDetector detector = kiminaro.AddComponent<KiminaroDetector>();
        detector.timeStop = 0.2f;
        detector.attackMoveSpeed = 10;
        detector.SetAttackLength(1);
        kiminaro.GetComponent<EnemyMove>().moveSpeed = 5;
        kiminaro.SetActive(true);
        detector.SetSide("right");
        Engine.Run(60);
        Assert.False(kiminaro.GetComponent<EnemyMove>().enabled);
        Assert.Equal("PrepareAttack", State(kiminaro));
        float stoppedAt = kiminaro.transform.position.x;
        Assert.InRange(stoppedAt, 2.9f, 5.5f);
        Engine.Run(5);
        Assert.Equal(stoppedAt, kiminaro.transform.position.x);
        kiminaro.SendMessage("EnableMove");
        Engine.Run(25);
        Assert.True(health.isDie);
        Assert.Equal("Die", State(health.gameObject));
        Assert.Equal("right", health.GetComponent<DirectionControl>().currentDirection);
        return kiminaro;
    }

    [Fact]
    public void KiminaroStopsChargesHitsThePlayerAndIsRemovedASecondLater()
    {
        GameObject kiminaro = KiminaroAfterHit();
        // The kill is counted only when the kiminaro is removed, 50 frames after the hit.
        Assert.Equal(0, spawner.killCount);
        Engine.Run(50);
        Assert.Equal(1, spawner.killCount);
        Assert.False(kiminaro);
    }

    [Fact]
    public void KiminaroKilledBeforeItsSecondIsNotCountedAgain()
    {
        GameObject kiminaro = KiminaroAfterHit();
        // A skill kill while that removal is pending must not add a second kill.
        kiminaro.GetComponent<EnemyHealth>().DyingBySkill();
        Engine.Run(60);
        Assert.Equal(1, spawner.killCount);
    }

    [Fact]
    public void KisamePausesOnceWhenThePlayerIsInRange()
    {
        Player(0).SetActive(true);
        GameObject kisame = Make("Kisame", 5, "Enemy");
        kisame.AddComponent<EnemyDetectorCollision>();
        kisame.AddComponent<KisameMove>().moveSpeed = 5;
        kisame.AddComponent<EnemyHealth>();
        kisame.AddComponent<DirectionControl>();
        kisame.AddComponent<BoxCollider2D>();
        // A seed with which this Kisame can pause.
        Random.InitState(2);
        kisame.SetActive(true);
        // It stops between 2.7 and 3.4 and holds for 5 frames. Within 30 more frames it has moved
        // more than 2 units lower in x, so the pause ends and does not repeat.
        Engine.Run(25);
        float stoppedAt = kisame.transform.position.x;
        Assert.InRange(stoppedAt, 2.7f, 3.4f);
        Engine.Run(5);
        Assert.Equal(stoppedAt, kisame.transform.position.x);
        Engine.Run(30);
        Assert.True(kisame.transform.position.x < stoppedAt - 2);
    }
}
