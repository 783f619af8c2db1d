/*
 * Base of every test class. Its constructor resets the engine, fixes the random seed, and builds
 * an active Managers object at x 100 with the spawner, audio source, sound clips, effects and game
 * manager that scripts look up. Parallel runs are turned off for the assembly because the engine's
 * object list and the manager instances are static and shared. Helpers build inactive enemies and
 * players and read object counts, animator states and death flags.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene with the managers that the scripts reach.
/// </summary>
public abstract class Scene
{
    protected Spawner spawner;
    protected AudioSource audio;
    protected SoundManager sound;

    protected Scene()
    {
        Engine.Clear();
        // Seed 1 makes random choices repeatable, and a test may reseed, as the Kisame test does.
        Random.InitState(1);
        GameObject managers = Make("Managers", 100);
        spawner = managers.AddComponent<Spawner>();
        audio = managers.AddComponent<AudioSource>();
        sound = managers.AddComponent<SoundManager>();
        sound.hitSounds = new[] { new AudioClip() };
        sound.fireSound = new AudioClip();
        sound.katunSound = new AudioClip();
        sound.kunaiSound = new AudioClip();
        sound.waterSound = new AudioClip();
        SpecialEffectsHelper effects = managers.AddComponent<SpecialEffectsHelper>();
        // Every hit effect is one object named Effect, so each spawned copy counts as
        // Effect(Clone).
        effects.hitEffect1 = effects.kunaiHitEffect = Make("Effect", 100);
        effects.effects = new[] { effects.hitEffect1, effects.hitEffect1, effects.hitEffect1 };
        managers.AddComponent<GameManager>();
        managers.SetActive(true);
    }

    /// <summary>
    /// An inactive object, so its components all exist before Awake runs on SetActive(true).
    /// </summary>
    protected static GameObject Make(string name, float x, string tag = "Untagged")
    {
        GameObject made = new GameObject(name);
        made.SetActive(false);
        made.tag = tag;
        made.transform.position = new Vector3(x, 0, 0);
        return made;
    }
    /// <summary>
    /// An inactive enemy with the parts enemy scripts reach. The caller adds scripts and activates
    /// it.
    /// </summary>
    protected static GameObject Enemy(float x)
    {
        GameObject enemy = Make("Enemy", x, "Enemy");
        enemy.AddComponent<DirectionControl>();
        enemy.AddComponent<EnemyHealth>();
        enemy.AddComponent<EnemyMove>();
        enemy.AddComponent<BoxCollider2D>();
        enemy.AddComponent<SpriteRenderer>();
        enemy.AddComponent<Animator>();
        return enemy;
    }
    protected static GameObject Player(float x)
    {
        GameObject player = Make("Player", x, "Player");
        player.AddComponent<Health>();
        player.AddComponent<DirectionControl>();
        player.AddComponent<AttackScript>();
        player.AddComponent<ControllerUseSkill>();
        player.AddComponent<DetectorCollision>();
        player.AddComponent<Animator>();
        player.AddComponent<BoxCollider2D>();
        return player;
    }
    protected static int Count(string name)
    {
        return Engine.objects.Count(g => g.name == name);
    }
    protected static string State(GameObject owner)
    {
        return owner.GetComponent<Animator>().state;
    }
    /// <summary>
    /// Reads EnemyHealth.isDie, so it works only on objects that carry EnemyHealth.
    /// </summary>
    protected static bool Dead(GameObject enemy)
    {
        return enemy.GetComponent<EnemyHealth>().isDie;
    }
}
