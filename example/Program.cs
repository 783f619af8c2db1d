using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// The host's part that the engine would do: one scene built from the game's classes, the frame
// loop run, and the animation events called where the clips would call them.
public static class Program
{
    static GameObject Make(string name, float x, string tag = "Untagged")
    {
        GameObject made = new GameObject(name);
        made.SetActive(false);
        made.tag = tag;
        made.transform.position = new Vector3(x, 0, 0);
        return made;
    }

    public static void Main()
    {
        Random.InitState(7);
        GameObject managers = Make("Managers", 100);
        managers.AddComponent<Spawner>();
        managers.AddComponent<AudioSource>();
        SoundManager sound = managers.AddComponent<SoundManager>();
        sound.hitSounds = new[] { new AudioClip { name = "hit" } };
        sound.kunaiSound = new AudioClip { name = "kunai" };
        SpecialEffectsHelper effects = managers.AddComponent<SpecialEffectsHelper>();
        effects.kunaiHitEffect = Make("Effect", 100);
        effects.effects = new[] { effects.kunaiHitEffect, effects.kunaiHitEffect, effects.kunaiHitEffect };
        GameObject kunai = Make("Kunai", 100);
        kunai.AddComponent<ItemScript>().moveSpeed = 10;
        kunai.AddComponent<BoxCollider2D>();
        kunai.AddComponent<SpriteRenderer>();
        GameManagerTest gameManager = managers.AddComponent<GameManagerTest>();
        gameManager.kunai = kunai;
        gameManager.currentKunai = 5;
        managers.SetActive(true);

        GameObject player = Make("Player", 0, "Player");
        Health health = player.AddComponent<Health>();
        player.AddComponent<DirectionControl>();
        player.AddComponent<AttackScript>();
        player.AddComponent<ControllerUseSkill>();
        KankuroThrow throwing = player.AddComponent<KankuroThrow>();
        throwing.kunaiButtons = new[] { player.AddComponent<KunaiButton>(), player.AddComponent<KunaiButton>() };
        throwing.timeToReturnAfterThrow = 0.5f;
        KankuroSkill2 skill = player.AddComponent<KankuroSkill2>();
        skill.delayToReturnIdle = 0.5f;
        player.AddComponent<DetectorCollision>();
        Animator playerAnimator = player.AddComponent<Animator>();
        player.AddComponent<BoxCollider2D>();
        player.SetActive(true);

        GameObject pupet = Make("Pupet", 1);
        pupet.AddComponent<SpriteRenderer>();
        pupet.AddComponent<BoxCollider2D>();
        skill.pupet = pupet.AddComponent<PupetPhunLua>();
        skill.pupet.moveSpeed = 3;
        skill.pupet.time = 1.5f;
        skill.pupet.smoke = Make("Smoke", 1);
        skill.pupet.smoke.AddComponent<SmokeOfPupet>();
        skill.pupet.smoke.AddComponent<Animator>();
        skill.pupet.fire = Make("Fire", 1);
        skill.pupet.fire.AddComponent<PupetFireBall>().origion = pupet.transform;
        skill.pupet.smoke.transform.parent = skill.pupet.fire.transform.parent = pupet.transform;

        List<GameObject> enemies = new List<GameObject>();
        foreach (float x in new[] { 4f, 7f, 10f, 13f })
        {
            GameObject kisame = Make("Kisame", x, "Enemy");
            kisame.AddComponent<EnemyDetectorCollision>();
            kisame.AddComponent<KisameMove>().moveSpeed = 1;
            kisame.AddComponent<EnemyHealth>();
            kisame.AddComponent<DirectionControl>();
            kisame.AddComponent<AutoDestroy>();
            kisame.AddComponent<BoxCollider2D>();
            kisame.AddComponent<SpriteRenderer>();
            kisame.AddComponent<Animator>();
            enemies.Add(kisame);
        }
        GameObject kabuto = Make("Kabuto", -9, "Enemy");
        kabuto.AddComponent<DirectionControl>();
        kabuto.AddComponent<EnemyMove>().moveSpeed = 1;
        kabuto.AddComponent<KabutoDetectorCollision>();
        kabuto.AddComponent<EnemyAttack>().attackLength = 0.5f;
        kabuto.AddComponent<EnemyHealth>();
        kabuto.AddComponent<BoxCollider2D>();
        kabuto.AddComponent<SpriteRenderer>();
        Animator kabutoAnimator = kabuto.AddComponent<Animator>();
        enemies.Add(kabuto);
        enemies.ForEach(e => e.SetActive(true));

        Engine.Run(1);
        kabuto.GetComponent<KabutoDetectorCollision>().SetSide("left");
        skill.UseSkillRight();
        for (int second = 1; second <= 10; second++)
        {
            for (int frame = 0; frame < 50; frame++)
            {
                Engine.Run(1);
                if (Engine.frame == 25) pupet.SetActive(true);
                if (Engine.frame == 125) skill.pupet.smoke.SendMessage("HideWithPupet");
                if (Engine.frame == 150) player.SendMessage("ThrowItem");
            }
            System.Console.WriteLine($"{second,2} s: kills {Spawner.instance.killCount}, enemies left {enemies.Count(e => e && !e.GetComponent<EnemyHealth>().isDie)}, player {playerAnimator.state}, alive {!health.isDie}, kunai {gameManager.currentKunai}, Kabuto {kabutoAnimator.state ?? "walking"} at x {kabuto.transform.position.x:0.0}");
        }
    }
}
