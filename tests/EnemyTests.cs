using UnityEngine;
using Xunit;

public class EnemyTests : Scene
{
    [Fact]
    public void AnEnemyLeavingTheViewIsCountedAndDestroyed()
    {
        GameObject enemy = Enemy(new Vector3(9.85f, 0, 0));
        enemy.AddComponent<AutoDestroy>();
        enemy.GetComponent<EnemyMove>().moveSpeed = -5;
        enemy.SetActive(true);
        Engine.Run(1);
        Assert.True(enemy);
        Engine.Run(1);
        Assert.Equal(1, spawner.killCount);
        Assert.False(enemy);
    }
}
