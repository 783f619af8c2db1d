/*
 * Checks the items: a drop that rises and is removed, a fire ball that kills by skill, and a kunai
 * that kills along its facing and is destroyed once it leaves the view.
 */
using UnityEngine;
using Xunit;

public class ItemTests : Scene
{
    [Fact]
    public void ADroppedItemRisesTwoUnitsAndVanishes()
    {
        GameObject drop = Make("Drop", 1);
        drop.AddComponent<ItemDrop>().speed = 20;
        drop.SetActive(true);
        // At speed 20 it is at exactly y 2 after 14 frames, and it is gone 2 frames later.
        Engine.Run(14);
        Assert.Equal(new Vector3(1, 2, 0), drop.transform.position);
        Assert.True(drop);
        Engine.Run(2);
        Assert.False(drop);
    }

    [Fact]
    public void TheFireBallItemKillsAnEnemyBySkill()
    {
        GameObject enemy = Enemy(3);
        enemy.SetActive(true);
        GameObject ball = Make("FireBall", 0);
        ball.AddComponent<ItemFireBallScript>().moveSpeed = 10;
        ball.AddComponent<BoxCollider2D>();
        ball.SetActive(true);
        // From 0 it reaches the enemy at 3 within 11 frames. There it kills it by skill, with
        // movement off and no hit flag, plays the first hit sound, spawns one effect and is
        // destroyed.
        Engine.Run(11);
        Assert.False(enemy.GetComponent<EnemyMove>().enabled);
        Assert.False(enemy.GetComponent<EnemyMove>().isGetHit);
        Assert.True(Dead(enemy));
        Assert.Equal(new[] { sound.hitSounds[0] }, audio.played);
        Assert.Equal(1, Count("Effect(Clone)"));
        Assert.False(ball);
    }

    [Fact]
    public void AKunaiFliesAlongItsFacingKillsAnEnemyAndIsDestroyedOutOfView()
    {
        GameObject enemy = Enemy(-3);
        enemy.SetActive(true);
        GameObject kunai = Make("Kunai", 0);
        kunai.AddComponent<ItemScript>().moveSpeed = 10;
        kunai.AddComponent<BoxCollider2D>();
        // Turned 180 about y, it flies toward the enemy at -3.
        kunai.transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
        kunai.SetActive(true);
        Engine.Run(11);
        Assert.True(enemy.GetComponent<EnemyMove>().isGetHit);
        Assert.True(Dead(enemy));
        Assert.Equal(new[] { sound.kunaiSound }, audio.played);
        Assert.Equal(1, Count("Effect(Clone)"));
        Assert.False(kunai);

        // Starting near the view edge with a SpriteRenderer, it leaves the view on its second
        // frame and is destroyed.
        GameObject missed = Make("Kunai", 9.7f);
        missed.AddComponent<ItemScript>().moveSpeed = 10;
        missed.AddComponent<SpriteRenderer>();
        missed.SetActive(true);
        Engine.Run(1);
        Assert.True(missed);
        Engine.Run(1);
        Assert.False(missed);
    }
}
