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

    protected Scene()
    {
        Engine.Clear();
        Random.InitState(1);
        GameObject managers = Make("Managers", Vector3.right * 100);
        spawner = managers.AddComponent<Spawner>();
        audio = managers.AddComponent<AudioSource>();
        SoundManager sound = managers.AddComponent<SoundManager>();
        sound.hitSounds = new[] { new AudioClip() };
        sound.fireSound = new AudioClip();
        sound.katunSound = new AudioClip();
        sound.kunaiSound = new AudioClip();
        sound.waterSound = new AudioClip();
        SpecialEffectsHelper effects = managers.AddComponent<SpecialEffectsHelper>();
        effects.hitEffect1 = effects.kunaiHitEffect = Prefab("Effect");
        effects.effects = new[] { effects.hitEffect1, effects.hitEffect1, effects.hitEffect1 };
        managers.AddComponent<GameManager>();
        managers.SetActive(true);
    }

    /// <summary>
    /// An inactive object, so its components all exist before Awake runs on SetActive(true).
    /// </summary>
    protected static GameObject Make(string name, Vector3 position, string tag = "Untagged")
    {
        GameObject made = new GameObject(name);
        made.SetActive(false);
        made.tag = tag;
        made.transform.position = position;
        return made;
    }
    protected static GameObject Prefab(string name)
    {
        return Make(name, Vector3.right * 100);
    }
    /// <summary>
    /// An enemy as a spawner makes it: health, walk, box, sprite and animator, tagged "Enemy".
    /// </summary>
    protected static GameObject Enemy(Vector3 position)
    {
        GameObject enemy = Make("Enemy", position, "Enemy");
        enemy.AddComponent<DirectionControl>();
        enemy.AddComponent<EnemyHealth>();
        enemy.AddComponent<EnemyMove>();
        enemy.AddComponent<BoxCollider2D>();
        enemy.AddComponent<SpriteRenderer>();
        enemy.AddComponent<Animator>();
        return enemy;
    }
}
