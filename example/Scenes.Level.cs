// Scene builders for the fights (Loading: the level that PlayerPrefs "ChoseLevel" names; Arena): just the objects,
// tags, components and serialized values that the scripts look up; clips are blank named placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;

public static partial class Host
{
    // Layers: PlayerAtack's attack and block rays see the enemies, its dodge rays the walls (FixCameraObject).
    private const int PlayerLayer = 8, EnemyLayer = 9, WallLayer = 10;

    // The twelve kinds of a farm or barn level; each object is named as PlayerAtack finds it ("Fat_Hight_Brown").
    private static readonly Type[] _enemyKinds =
    {
        typeof(AI_Enemy_Fat_Hight_Brown), typeof(AI_Enemy_Fat_Hight_Red), typeof(AI_Enemy_Fat_Hight_Blue),
        typeof(AI_Enemy_Slim_Hight_Purple), typeof(AI_Enemy_Slim_Hight_Red), typeof(AI_Enemy_Slim_Hight_Green),
        typeof(AI_Enemy_Fat_Low_Blue), typeof(AI_Enemy_Fat_Low_Black), typeof(AI_Enemy_Fat_Low_Orange),
        typeof(AI_Enemy_Slim_Low_Gray), typeof(AI_Enemy_Slim_Low_Yellow), typeof(AI_Enemy_Slim_Low_White),
    };

    private static void RegisterLevelScenes()
    {
        _builders["Loading"] = () =>
        {
            int level = PlayerPrefs.GetInt("ChoseLevel");
            Type[] kinds = level == 9 ? new[] { typeof(AI_Enemy_Boss_Farm) }
                : level == 14 ? new[] { typeof(AI_Enemy_Boss_Barn) } : _enemyKinds;
            GameObject world = FightBase(kinds.Length);
            Sounds sounds = Add<Sounds>(world);
            foreach (string clip in new[] { "step", "atack", "dodje", "block", "skill_01", "skill_02", "skill_03", "forks_01", "forks_02", "shovel_01", "shovel_02" })
            {
                Set(sounds, "_" + clip + "Audio", Asset<AudioClip>(clip));
            }

            // Enemies first, so that PlayerAtack's Start reads their full HP; in a row before the player.
            List<(string key, Component ai)> enemies = new List<(string, Component)>();
            for (int i = 0; i < kinds.Length; i++)
            {
                GameObject go = Enemy(kinds[i].Name.Substring("AI_Enemy_".Length), new Vector3(kinds.Length == 1 ? 0 : 2 * i - 11, 0, 12));
                Component ai = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(kinds[i]).Invoke(go, null);
                enemies.Add((go.name.Replace("_", ""), ai));
            }

            // The attack camera is on the player, so that it goes and looks where the player does (no hierarchy in the
            // stand-in); the dodge cameras only give the four directions.
            GameObject player = Make("Player", "Player");
            player.layer = PlayerLayer;
            Camera atackCamera = Add<Camera>(player);
            Add<Animator>(player);
            SphereCollider playerCollider = Add<SphereCollider>(player);
            playerCollider.radius = 1f;
            Add<ThirdPersonCharacter>(player);
            PlayerAtack pa = Add<PlayerAtack>(player, ("_cameraAtack", atackCamera), ("_enableSF", kinds.Length == 1),
                ("_layerMask", new LayerMask { value = 1 << EnemyLayer }), ("_dodjeLayerMask", new LayerMask { value = 1 << WallLayer }),
                ("_hpBg", Add<Image>(Make("Target_HP_Bg"))), ("_hpBar", Add<Image>(Make("Target_HP_Bar"))), ("_hpText", Add<Text>(Make("Target_HP_Text"))));
            foreach ((string side, Vector3 way) in new[] { ("Up", new Vector3(0, 0, 1)), ("Down", new Vector3(0, 0, -1)), ("Left", new Vector3(-1, 0, 0)), ("Right", new Vector3(1, 0, 0)) })
            {
                Camera dodje = Add<Camera>(Make("Camera_Dodje_" + side));
                dodje.transform.forward = way;
                Set(pa, "_cameraDodje" + side, dodje);
            }
            foreach ((string bar, string button) in new[] { ("_atackBar", "Atack_Base_Button"), ("_blockBar", "Block_Button"), ("_dodjeBar", "Dodje_Button"),
                ("_skill01Bar", "Skill_01_Button"), ("_skill02Bar", "Skill_02_Button"), ("_skill03Bar", "Skill_03_Button"), ("_skill01ForksBar", "Forks_01_Button"),
                ("_skill02ForksBar", "Forks_02_Button"), ("_skill01ShovelBar", "Shovel_01_Button"), ("_skill02ShovelBar", "Shovel_02_Button") })
            {
                Set(pa, bar, Add<Image>(Make(button)));
            }
            Make("Drop_Item_Fork_Button");
            Make("Drop_Item_Shovel_Button");
            Make("ForksModel", "ForksModel");
            Make("ShovelModel", "ShovelModel");

            foreach ((string key, Component ai) in enemies)
            {
                Set(pa, "_enable" + key, true);
                Set(pa, "_collider" + key, ai.GetComponent<Collider>());
                Set(ai, "_targetPlayer", player.transform);
                Set(ai, "_colliderPlayer", playerCollider);
                foreach ((string otherKey, Component other) in enemies.FindAll(e => e.ai != ai))
                {
                    Set(ai, "_targetEnemy" + otherKey, other.transform);
                    Set(ai, "_colliderEnemy" + otherKey, other.GetComponent<Collider>());
                }
            }
            if (kinds.Length == 1)
            {
                return;
            }

            // After the player: the pick-ups find their buttons after PlayerAtack has found the drop buttons.
            Add<Pick_Up_Fork>(Item("Pick_Up_Fork", new Vector3(3, 0, -3)), ("_pickUp", Add<Text>(Make("Pick_Up_Fork_Button"))));
            Add<Pick_Up_Shovel>(Item("Pick_Up_Shovel", new Vector3(-3, 0, -3)), ("_pickUp", Add<Text>(Make("Pick_Up_Shovel_Button"))));
            Add<PickUp>(Item("Pick_Up", new Vector3(0, 0, -6)), ("_pickUp", Add<Text>(Make("Pick_Up_Button", "Pick_Up_Button"))), ("_forks", true));
            Make("Drop_Item_Button", "Drop_Item_Button");

            foreach (string part in new[] { "Boots", "Pants", "Chest", "Helmet" })
            {
                foreach (string tier in new[] { "Default", "One", "Two", "Three" })
                {
                    if (part != "Helmet" || tier != "Default")
                    {
                        Make(tier + "_" + part, tier + "_" + part);
                    }
                }
            }
            Add<Equip>(Make("Equip"));

            Make("FirstPersonCharacter").transform.position = new Vector3(0, 2, -4);
            Item("FixCameraObject", new Vector3(6, 0, 0)).layer = WallLayer;
            Add<FixCamera>(player, ("_cameraAtack", atackCamera));
        };

        // Three AI_Enemy_01 (a plain one and the two boss kinds) fight each other and the player.
        _builders["Arena"] = () =>
        {
            FightBase(3);
            GameObject player = Make("Player", "Player");
            SphereCollider playerCollider = Add<SphereCollider>(player);
            playerCollider.radius = 1.25f;
            List<AI_Enemy_01> enemies = new List<AI_Enemy_01>();
            foreach (string kind in new[] { "Fat_Low", "Farm_Boss", "Barn_Boss" })
            {
                GameObject go = Enemy(kind, new Vector3(6 * enemies.Count - 6, 0, 10), 1.25f);
                enemies.Add(Add<AI_Enemy_01>(go, ("_enemy" + kind.Replace("_", ""), true), ("_itemGetText", Add<Text>(Make(kind + "_Text"))),
                    ("_targetPlayer", player.transform), ("_colliderPlayer", playerCollider)));
            }
            string[] slots = { "One", "Two", "Three", "Four", "Five", "Six" };
            foreach (AI_Enemy_01 ai in enemies)
            {
                List<AI_Enemy_01> others = enemies.FindAll(e => e != ai);
                for (int i = 0; i < slots.Length; i++)
                {
                    Set(ai, "_targetEnemy" + slots[i], others[i % 2].transform);
                    Set(ai, "_collider" + slots[i], others[i % 2].GetComponent<Collider>());
                }
            }
        };
    }

    // What every fight has: Stats, TimerBoss, the Canvas with its 3 s countdown, and the World counting the enemies.
    private static GameObject FightBase(int enemies)
    {
        Add<Stats>(Make("Stats", "Stats"));
        Add<TimerBoss>(Make("TimerBoss"));
        Add<UI>(Make("Canvas"), ("_startTimer", 3f));
        GameObject world = Make("World", "World");
        Add<WLSystem>(world, ("_countEnemy", enemies));
        return world;
    }

    // An enemy's trigger (radius 1, as the player's; 1.25 for AI_Enemy_01, whose reach is 2.5) meets its target's
    // within the distance at which it stops chasing and strikes.
    private static GameObject Enemy(string name, Vector3 at, float radius = 1f)
    {
        GameObject go = Item(name, at, radius);
        go.layer = EnemyLayer;
        Add<Animator>(go);
        Add<NavMeshAgent>(go);
        return go;
    }

    // An object on the ground with a trigger.
    private static GameObject Item(string name, Vector3 at, float radius = 0.5f)
    {
        GameObject go = Make(name);
        go.transform.position = at;
        Add<SphereCollider>(go).radius = radius;
        return go;
    }
}
