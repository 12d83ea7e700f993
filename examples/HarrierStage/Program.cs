// The host's part for the level "HarrierStage", which Unity would do: the level's objects wired
// as the editor wires them, then frames played with the stick swinging, minions hit and coins
// touched, until the boss appears. All the game's rules are the scripts' own.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Build fills these when the level loads, which the engine does at the end of the first
    /// Engine.Step; Main reads their text only from frame 50 on, after they are set.
    /// </summary>
    static Text score, minionsLeft, coinsLeft;
    /// <summary>
    /// Passed as the other collider of every OnTriggerEnter message that Main sends to minions and
    /// coins.
    /// </summary>
    static Collider bullet;

    /// <summary>
    /// Makes an empty object at the point and returns its transform, which is used below only as a
    /// marked position; z defaults to 0.
    /// </summary>
    static Transform Spot(string name, float x, float y, float z = 0)
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y, z);
        return g.transform;
    }

    /// <summary>
    /// A Text on its own new object, so that its gameObject can also be handed to scripts as the
    /// counter's object.
    /// </summary>
    static Text Counter(string name) => new GameObject(name).AddComponent<Text>();

    /// <summary>
    /// Assigned to Engine.BuildLevel and run by the engine during the level load. The engine wakes
    /// the new scripts only after this returns, so every field set here is in place before any
    /// Awake, OnEnable or Start runs.
    /// </summary>
    static void Build(string level)
    {
        var manager = new GameObject("GameManager").AddComponent<HarrierGameManager>();
        manager.HarrierStageOrNo = true;
        // Main stops the run as soon as GameObject.Find("Boss") returns something, so this
        // object's name is the end condition.
        manager.BossMonster = new GameObject("Boss");

        var scoreManager = new GameObject("ScoreManager");
        score = scoreManager.AddComponent<Text>();
        scoreManager.AddComponent<AudioSource>();
        var points = scoreManager.AddComponent<PointSystem>();
        points.ScoreManager = scoreManager;
        // The chained assignment keeps the counter in minionsLeft for Main's status line while
        // also giving it to PointSystem; coinsLeft below works the same way.
        points.MinionCountText = minionsLeft = Counter("MinionCounter");
        points.MinionCountObject = minionsLeft.gameObject;
        points.Coin_CountCountText = coinsLeft = Counter("CoinCounter");
        points.Object_Coin_CountCountText = coinsLeft.gameObject;

        var player = new GameObject("Player");
        player.AddComponent<CharacterController>();
        player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        var flight = player.AddComponent<HarrierMoveMent>();
        flight.speed = 20;
        flight.TopLimit = Spot("TopLimit", 0, 30);
        flight.BottomLimit = Spot("BottomLimit", 0, -5);
        flight.LeftLimit = Spot("LeftLimit", -40, 0);
        flight.RightLimit = Spot("RightLimit", 40, 0);
        flight.GroundLine = Spot("GroundLine", 0, 0);
        flight.Mid_X = Spot("MidX", 0, 0);
        flight.DeathAnimation = new AnimationClip { length = 1 };
        flight.TumbleRef = new AnimationClip { length = 0.5f };
        var power = player.AddComponent<HarrierPlayerPowerManager>();
        power.PowerBarTransform = Spot("PowerBar", 0, 0);
        power.FadeIn = new GameObject("FadeIn");
        power.Restartlevel = new GameObject("RestartLevel");
        power.GetHit = new AudioClip { length = 0.3f };
        power.DieAirSOund = new AudioClip { length = 1 };
        power.CrossBones = new Texture2D();
        new GameObject("BlobShadow").AddComponent<BlobShadow>().target = player.transform;
        bullet = new GameObject("PlayerBullet").AddComponent<Collider>();

        // Prefab objects stay out of the scene and survive the level load; the engine names each
        // copy made from it "Minion(Clone)", the name that Main searches for.
        var minion = Engine.Prefab("Minion");
        minion.AddComponent<HarrierMionMoveAround>();
        minion.AddComponent<MinionPower>().ExploFab = Engine.Prefab("Explosion");
        var spawner = new GameObject("MinionSpawner").AddComponent<MinionSpawner>();
        spawner.Next_Up_Object = minion;
        // Fields are found by name. i = 1 to 5 fill Instanciate_Here_1..5 at x = -20, -10, 0, 10,
        // 20 (y 40, z 60), and i = 1 to 10 fill GoHere1..10 at x = -36 to 36 in steps of 8, y = 6
        // to 15, z 40. A name with no matching public field makes GetField return null, and then
        // SetValue throws.
        for (int i = 1; i <= 10; i++)
        {
            if (i <= 5) typeof(MinionSpawner).GetField("Instanciate_Here_" + i).SetValue(spawner, Spot("SpawnPoint" + i, 10 * i - 30, 40, 60));
            typeof(MinionSpawner).GetField("GoHere" + i).SetValue(spawner, Spot("GoHere" + i, 8 * i - 44, 5 + i, 40));
        }

        var objects = new GameObject("ObjectSpawner").AddComponent<HarrierRandowmSpawner>();
        objects.transform.position = new Vector3(0, 2, -20);
        objects.moveLeftSpot = Spot("MoveLeftSpot", 0, 2);
        objects.moveRightSpot = Spot("MoveRightSpot", 0, 2);
        objects.Xmin = Spot("Xmin", -30, 0);
        objects.Xmax = Spot("Xmax", 30, 0);
        // The five slots alternate coin, barrier, coin, barrier, coin; each call makes its own
        // prefab object rather than sharing one.
        objects.HarrierObject_1 = Coin();
        objects.HarrierObject_2 = Barrier();
        objects.HarrierObject_3 = Coin();
        objects.HarrierObject_4 = Barrier();
        objects.HarrierObject_5 = Coin();
    }

    static GameObject Barrier()
    {
        var barrier = Engine.Prefab("Barrier");
        barrier.AddComponent<HarrierObjMover>();
        return barrier;
    }

    static GameObject Coin()
    {
        var coin = Engine.Prefab("Coin");
        // The sound is a prefab too, kept out of the scene like the coin itself.
        coin.AddComponent<CoinCollected>().CoinSoundObject = Engine.Prefab("CoinSound");
        return coin;
    }

    /// <summary>
    /// Application.LoadLevel only books the load; the load happens at the end of the first
    /// Engine.Step, which calls Build. At the default 0.02 s per step, 10000 frames are 200 s of
    /// game time while the time scale stays 1.
    /// </summary>
    static void Main()
    {
        Engine.Levels.Add("HarrierStage");
        Engine.BuildLevel = Build;
        Application.LoadLevel("HarrierStage");
        for (int frame = 1; frame <= 10000; frame++)
        {
            // The stick swings between -1 and 1 with a period of 2π·60 ≈ 377 frames, about 7.5 s.
            Engine.SetAxis("Horizontal", (float)Math.Sin(frame / 60.0));
            Engine.Step();
            var minion = GameObject.Find("Minion(Clone)");
            // One minion is hit every fifth frame, 0.1 s apart, while a coin is touched on every
            // frame in which one is found.
            if (minion != null && frame % 5 == 0) minion.SendMessage("OnTriggerEnter", bullet);
            var coin = GameObject.Find("Coin(Clone)");
            if (coin != null) coin.SendMessage("OnTriggerEnter", bullet);
            // Every 50 frames, one second of game time at the default step, a status line is
            // printed.
            if (frame % 50 == 0)
                Console.WriteLine($"{Time.time,3:F0} s  {score.text,-12}  minions left: {minionsLeft.text,-3} coins left: {coinsLeft.text}");
            // This is checked after each step, so the reported time is that of the frame in which
            // the Boss first became findable.
            if (GameObject.Find("Boss") != null)
            {
                Console.WriteLine($"{Time.time:F1} s  the Boss appears.");
                return;
            }
        }
        Console.WriteLine("The boss did not appear within the frame limit.");
    }
}
