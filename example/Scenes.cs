// The host's part of Unity for this game: the two scenes that Unity's editor holds, built here from the
// game's own components with the fields that its inspector would set. Materials and art are blank
// placeholders with names; nothing here plays a part of the game itself.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// Keyed S, G, P and R. Register fills it, and the scene builders read it, so Register must run
    /// before any scene is built.
    /// </summary>
    public static readonly Dictionary<string, Rigidbody> medals = new Dictionary<string, Rigidbody>();

    static Transform[] bgm;
    static GUISkin skin;

    public static void Register()
    {
        Host.RegisterScene("scene_start", 0, Build_Start);
        Host.RegisterScene("scene_play", 1, Build_Play);

        skin = new GUISkin { name = "Skin" };
        // Each medal prefab is tagged "Medal" plus its kind, for example Medal G.
        foreach (string kind in new[] { "S", "G", "P", "R" })
        {
            GameObject medal = Prefab("Medal " + kind + " Prefab", typeof(Rigidbody), typeof(Collider));
            medal.tag = "Medal " + kind;
            medals[kind] = medal.rigidbody;
        }
        // bgm[n-1] holds the track for bgm_type n, for n from 1 to 8.
        bgm = new Transform[8];
        // The Bgm_0n type is found by name in Assembly-CSharp, so those class names must stay as
        // they are.
        for (int n = 1; n <= 8; n++)
            bgm[n - 1] = Prefab("Bgm 0" + n, typeof(Bgm_Volume), Type.GetType("Bgm_0" + n + ", Assembly-CSharp")).transform;

        GameObject gameover = Prefab("Gameover", typeof(Gameover));
        gameover.GetComponent<Gameover>().mainmenuSkin = skin;
        // Registered so that Resources.Load finds them by these names. CheatWall loads "Cheat Wall
        // Prefab".
        Host.RegisterResource("Gameover", gameover);
        Host.RegisterResource("Cheat Wall Prefab", Prefab("Cheat Wall Prefab", typeof(Collider), typeof(Renderer)));
    }

    static GameObject Prefab(string name, params Type[] types)
    {
        GameObject g = Host.Prefab(name);
        foreach (Type t in types)
            g.AddComponent(t);
        return g;
    }

    /// <summary>
    /// Builds a live object at (x,y,z). The extra components are added first, and T is added last
    /// and returned.
    /// </summary>
    static T Add<T>(string name, float x, float y, float z, params Type[] types) where T : Component
    {
        GameObject g = new GameObject(name);
        g.transform.position = new Vector3(x, y, z);
        foreach (Type t in types)
            g.AddComponent(t);
        return g.AddComponent<T>();
    }

    /// <summary>
    /// At the origin, with no extra components.
    /// </summary>
    static T Add<T>(string name) where T : Component { return Add<T>(name, 0, 0, 0); }

    /// <summary>
    /// A blank material that carries only its name.
    /// </summary>
    static Material Mat(string name) { return new Material { name = name }; }

    /// <summary>
    /// A sound prefab that sets its own volume and removes itself when done.
    /// </summary>
    static Transform Sound(string name)
    {
        return Prefab(name, typeof(SE_Volume), typeof(Sound_Play_Destroy)).transform;
    }

    static Transform Medal(string kind) { return medals[kind].transform; }

    static Transform Effect(string name, params Type[] types)
    {
        return Prefab(name, types).transform;
    }

    /// <summary>
    /// Both scenes get a Bgm_Mother whose prefabN is the track for bgm_type N.
    /// </summary>
    static void Common()
    {
        Bgm_Mother mother = Add<Bgm_Mother>("Bgm_Mother");
        mother.prefab1 = bgm[0]; mother.prefab2 = bgm[1]; mother.prefab3 = bgm[2]; mother.prefab4 = bgm[3];
        mother.prefab5 = bgm[4]; mother.prefab6 = bgm[5]; mother.prefab7 = bgm[6]; mother.prefab8 = bgm[7];
    }

    /// <summary>
    /// matN is named Wall Skin N, matching wall_type N in Back_Wall.
    /// </summary>
    static void Skins(Back_Wall wall)
    {
        wall.mat1 = Mat("Wall Skin 1"); wall.mat2 = Mat("Wall Skin 2"); wall.mat3 = Mat("Wall Skin 3"); wall.mat4 = Mat("Wall Skin 4");
        wall.mat5 = Mat("Wall Skin 5"); wall.mat6 = Mat("Wall Skin 6"); wall.mat7 = Mat("Wall Skin 7"); wall.mat8 = Mat("Wall Skin 8");
    }

    static void Add_Pusher()
    {
        Pusher pusher = Add<Pusher>("Pusher", 0, 0.3f, 4, typeof(Rigidbody), typeof(Collider), typeof(Renderer));
        pusher.mat1 = Mat("Pusher"); pusher.mat2 = Mat("Pusher Speedup");
        // The pusher starts with its normal material; mat2 is the speed-up look.
        pusher.renderer.material = pusher.mat1;
    }

    static void Build_Start()
    {
        Variable_Global vg = Add<Variable_Global>("Variable_Global");
        StartMenu menu = Add<StartMenu>("StartMenu");
        menu.skin = skin;
        menu.vg_obj = vg;
        Add<Max_Score>("Max_Score", 0, 0, 0, typeof(GUIText));
        Add<How_to_Play>("How_to_Play", 0, 0, 0, typeof(GUIText));
        Add<Text_Black>("Title", 0, 0, 0, typeof(GUIText)).guiText.text = "MEDAL PUSHER";
        Add<Slider_Volume>("Slider_Volume").styleState = new GUIStyleState();
        Add<Slider_Special>("Slider_Special").styleState = new GUIStyleState();
        Add<Slider_Special_2>("Slider_Special_2").styleState = new GUIStyleState();
        Common();
        Skins(Add<Back_Wall>("Back_Wall", 0, 9, 6, typeof(Renderer)));

        Class_Step step = Add<Class_Step>("Class_Step");
        // Class_Step gets only the S, G and P medals.
        step.prefab1 = medals["S"]; step.prefab2 = medals["G"]; step.prefab3 = medals["P"];
        Add<Pusher_Coodinator>("Pusher_Coodinator", 0, 0.5f, 4, typeof(Rigidbody), typeof(Collider));
        Add_Pusher();
        Add<f>("f", 0, -6, 5, typeof(Collider));
        Add<Gravity_start>("Gravity_start");
        Add<Class_Start>("Class_Start");
    }

    static void Build_Play()
    {
        Add<Text_Source>("Text_Source");
        Add<Score>("Score", 0, 0, 0, typeof(GUIText));
        h field = Add<h>("h");
        field.prefab1 = medals["S"]; field.prefab2 = medals["G"]; field.prefab3 = medals["P"]; field.prefab4 = medals["R"];

        Spawner spawner = Add<Spawner>("Spawner", 0, 8, -1, typeof(Rigidbody), typeof(SE_Volume));
        spawner.prefab = medals["S"];

        // These sounds are shared by both bonus slots and the front hole.
        Transform sound_s = Sound("Sound Silver"), sound_g = Sound("Sound Gold"), sound_p = Sound("Sound White");
        Transform sound_r = Sound("Sound Rainbow"), sound_item = Sound("Sound Item");
        // After the loop this holds the right slot, at x 2.3.
        Super_Spawner slot = null;
        foreach (float x in new[] { -2.3f, 2.3f })
        {
            slot = Add<Super_Spawner>(x < 0 ? "Bonus Slot L" : "Bonus Slot R", x, 0.2f, 5, typeof(Collider));
            slot.prefab1 = medals["S"]; slot.prefab2 = medals["G"]; slot.prefab3 = medals["P"]; slot.prefab4 = medals["R"];
            slot.sound_prefab1 = sound_s; slot.sound_prefab2 = sound_g; slot.sound_prefab3 = sound_p;
            // Each slot gets its own payout sound prefab.
            slot.sound_prefab4 = Sound("Sound Payout"); slot.sound_prefab5 = sound_r;
        }
        Remover2 hole = Add<Remover2>("Front Hole", 0, -1, -4.5f, typeof(Collider));
        hole.sound_prefab1 = sound_s; hole.sound_prefab2 = sound_g; hole.sound_prefab3 = sound_p; hole.sound_prefab_r = sound_r;
        Add<Remover>("Side Out L", -3.5f, -1, -1, typeof(Collider));
        Add<Remover>("Side Out R", 3.5f, -1, -1, typeof(Collider));

        Add_Pusher();
        Add<Pusher_Side>("Pusher_Side L", -2.6f, 0.3f, 4, typeof(Rigidbody), typeof(Collider));
        Add<Pusher_Side>("Pusher_Side R", 2.6f, 0.3f, 4, typeof(Rigidbody), typeof(Collider));

        Build_Items(sound_item);
        Add<Item_Remain>("Item_Remain", 0, 0, 0, typeof(GUIText)).sound_prefab = Sound("Sound Time");
        Add<Text_Left>("Text_Left", 0, 0, 0, typeof(GUIText));
        Add<Text_Right>("Text_Right", 0, 0, 0, typeof(GUIText));

        Fireworks fireworks = Add<Fireworks>("Fireworks");
        fireworks.prefab_1 = Sound("Firework 1"); fireworks.prefab_2 = Sound("Firework 2"); fireworks.prefab_3 = Sound("Firework 3");
        fireworks.prefab_4 = Sound("Firework 4"); fireworks.prefab_5 = Sound("Firework 5"); fireworks.prefab_6 = Sound("Firework 6");
        // Fireworks is linked to the right bonus slot only.
        fireworks.ssp = slot;

        Class_Camera camera = Add<Class_Camera>("Class_Camera");
        // The camera object exists only through this field.
        camera.main_camera = Add<Camera>("Main Camera").gameObject;
        GameObject ball = Prefab("Ball", typeof(Rigidbody), typeof(Collider), typeof(Bullet));
        ball.GetComponent<Bullet>().prefab = Effect("Ball Explosion", typeof(Detonator));
        camera.prefab = ball.rigidbody;

        Add<CheatWall>("CheatWall");
        Add<Cleaner_Mother>("Cleaner_Mother").prefab = Effect("Cleaner", typeof(Rigidbody), typeof(Collider), typeof(Cleaner));
        Add<Escape>("Escape");
        Add<Gameover_Admin>("Gameover_Admin");
        Add<Gravity_play>("Gravity_play");
        Common();
        // The live back walls carry the same names as the wall prefabs that Build_Items makes for
        // the sweeper.
        Skins(Add<Back_Wall>("Back_Wall Prefab", 0, 9, 6, typeof(Renderer), typeof(Collider)));
        Skins(Add<Back_Wall>("Back_Wall_Top Prefab", 0, 21, 6, typeof(Renderer), typeof(Collider)));
        Add<i>("i", 0, 2, 0, typeof(Rigidbody));
    }

    /// <summary>
    /// Every item pickup carries a Rigidbody and a Collider besides its own component.
    /// </summary>
    static T Item<T>(string name) where T : Component
    {
        return Prefab(name, typeof(Rigidbody), typeof(Collider), typeof(T)).GetComponent<T>();
    }

    static void Build_Items(Transform sound_item)
    {
        // One pusher prefab fills all three pusher slots below, and one side wall fills both side
        // wall slots.
        Transform pusher = Effect("Extra Pusher", typeof(Rigidbody), typeof(Collider), typeof(GotItem_Pusher));
        Transform guard = Effect("Guard Wall", typeof(Collider), typeof(GotItem_Guard));
        Transform inductor = Effect("Inductor", typeof(Collider), typeof(GotItem_Guard));
        Transform bonus = Effect("Bonus Effect", typeof(GotItem_Bonus));
        Transform speedup = Effect("Speedup Effect", typeof(GotItem_Speedup));
        Transform side_wall = Effect("Side Wall", typeof(Collider), typeof(GotItem_Guard));

        // Item_Main's prefab0 to prefab10 are filled in the order below.
        Item_Main main = Add<Item_Main>("Item_Main");

        Item_Get_Pusher get_pusher = Item<Item_Get_Pusher>("Item_Get_Pusher");
        get_pusher.prefab1 = pusher; get_pusher.prefab2 = pusher; get_pusher.prefab3 = pusher; get_pusher.sound_prefab = sound_item;
        main.prefab0 = get_pusher.transform;

        Item_Get_Inductor get_inductor = Item<Item_Get_Inductor>("Item_Get_Inductor");
        get_inductor.prefab = inductor; get_inductor.sound_prefab = sound_item;
        main.prefab1 = get_inductor.transform;

        Item_Get_Bomb get_bomb = Item<Item_Get_Bomb>("Item_Get_Bomb");
        // The bomb pickup gets no sound prefab.
        get_bomb.prefab = Effect("Explosion", typeof(Detonator), typeof(GotItem_Guard));
        main.prefab2 = get_bomb.transform;

        Item_Get_Guard get_guard = Item<Item_Get_Guard>("Item_Get_Guard");
        get_guard.prefab = guard; get_guard.sound_prefab = sound_item;
        main.prefab3 = get_guard.transform;

        Item_Get_Genocide get_genocide = Item<Item_Get_Genocide>("Item_Get_Genocide");
        GotItem_Genocide sweeper = Prefab("Sweeper", typeof(Rigidbody), typeof(Collider), typeof(GotItem_Genocide)).GetComponent<GotItem_Genocide>();
        // Separate wall prefabs with their own skins, created by the sweeper rather than taken
        // from the scene.
        GameObject wall = Prefab("Back_Wall Prefab", typeof(Renderer), typeof(Collider), typeof(Back_Wall));
        GameObject top = Prefab("Back_Wall_Top Prefab", typeof(Renderer), typeof(Collider), typeof(Back_Wall));
        Skins(wall.GetComponent<Back_Wall>());
        Skins(top.GetComponent<Back_Wall>());
        sweeper.prefab_1 = wall.transform; sweeper.prefab_2 = top.transform;
        get_genocide.prefab = sweeper.transform;
        get_genocide.prefab_2 = Effect("Drain", typeof(Collider), typeof(Remover), typeof(GotItem_Guard));
        get_genocide.sound_prefab = sound_item;
        main.prefab4 = get_genocide.transform;

        Item_Get_Bonus get_bonus = Item<Item_Get_Bonus>("Item_Get_Bonus");
        get_bonus.prefab = bonus; get_bonus.sound_prefab = sound_item;
        main.prefab5 = get_bonus.transform;

        Item_Get_Speedup get_speedup = Item<Item_Get_Speedup>("Item_Get_Speedup");
        get_speedup.prefab1 = speedup; get_speedup.prefab2 = side_wall; get_speedup.prefab3 = side_wall; get_speedup.sound_prefab = sound_item;
        main.prefab6 = get_speedup.transform;

        Item_Get_Obstacle get_obstacle = Item<Item_Get_Obstacle>("Item_Get_Obstacle");
        get_obstacle.prefab = Effect("Obstacle", typeof(Rigidbody), typeof(Collider), typeof(GotItem_Obstacle));
        get_obstacle.sound_prefab = sound_item;
        main.prefab7 = get_obstacle.transform;

        Item_Get_Mercy get_mercy = Item<Item_Get_Mercy>("Item_Get_Mercy");
        GotItem_Mercy mercy = Prefab("Mercy Effect", typeof(GotItem_Mercy)).GetComponent<GotItem_Mercy>();
        // Mercy gets only the S, G and P medals.
        mercy.prefab1 = Medal("S"); mercy.prefab2 = Medal("G"); mercy.prefab3 = Medal("P");
        get_mercy.prefab = mercy.transform; get_mercy.sound_prefab = sound_item;
        main.prefab8 = get_mercy.transform;

        Item_Get_Mix mix = Item<Item_Get_Mix>("Item_Get_Mix");
        mix.prefab_pusher1 = pusher; mix.prefab_pusher2 = pusher; mix.prefab_pusher3 = pusher; mix.prefab_guard = guard;
        mix.prefab_inductor = inductor; mix.prefab_bonus = bonus; mix.prefab_speedup1 = speedup;
        mix.prefab_speedup2 = side_wall; mix.prefab_speedup3 = side_wall; mix.sound_prefab = sound_item;
        main.prefab9 = mix.transform;

        Item_Get_Mix3 mix3 = Item<Item_Get_Mix3>("Item_Get_Mix3");
        mix3.prefab_pusher1 = pusher; mix3.prefab_pusher2 = pusher; mix3.prefab_pusher3 = pusher; mix3.prefab_guard = guard;
        mix3.prefab_inductor = inductor; mix3.prefab_bonus = bonus; mix3.prefab_speedup1 = speedup;
        mix3.prefab_speedup2 = side_wall; mix3.prefab_speedup3 = side_wall; mix3.sound_prefab = sound_item;
        main.prefab10 = mix3.transform;
    }
}
