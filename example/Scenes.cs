// The build's scenes, laid out in code as the scene files would hold them: each object with its
// scripts, every field a script reads wired, panels a script shows inactive, and placeholder art.
using System;
using System.Collections.Generic;
using SilverAI.Core;
using SilverAI.Extensions.UFPSBridge;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    // The objects a script shows and hides (panels, menus, guns, camera), listed by `show`.
    public static readonly List<GameObject> Panels = new List<GameObject>();

    // Build order: 0 MainMenu, 1 LevelSelection, 2 PlayerSelection, 3 gameplay; then the scenes
    // that no scene change reaches.
    public static void AddAll()
    {
        // Engine numbers scenes in the order they are added, so moving a line here changes which
        // scene a build index loads.
        Add("MainMenu", MainMenu);
        Add("LevelSelection", LevelSelection);
        Add("PlayerSelection", PlayerSelection);
        Add("gameplay", Gameplay);
        Add("GunStore", GunStore);
        Add("Shooting", Shooting);
    }

    /// <summary>
    /// Wraps the layout so Panels is emptied first. Engine.Load runs the wrapped action after
    /// dropping the old scene's objects, so Panels lists only the new scene's panels.
    /// </summary>
    static void Add(string name, Action layout)
    {
        Engine.AddScene(name, () =>
        {
            Panels.Clear();
            layout();
        });
    }

    static void MainMenu()
    {
        Add<Mainmenu>("Mainmenu").exit_panel = Panel("exit_panel");
    }

    static void LevelSelection()
    {
        // Twelve level buttons named 0 to 11, each with its Button and Levelcom on the same
        // object; the name is the only thing that tells them apart.
        for (int i = 0; i < 12; i++)
        {
            GameObject button = new GameObject(i.ToString());
            button.AddComponent<Button>();
            button.AddComponent<Levelcom>();
        }
    }

    static void PlayerSelection()
    {
        playerselection selection = Add<playerselection>("playerselection");
        selection.first = Label("first", "0");
        selection.second = Label("second", "0");
        selection.third = Label("third", "0");
        selection.fourth = Label("fourth", "0");
        selection.fifth = Label("fifth", "0");
        selection.minus1 = Add<Button>("minus1");
        selection.minus2 = Add<Button>("minus2");
        selection.minus3 = Add<Button>("minus3");
        selection.minus4 = Add<Button>("minus4");
        selection.minus5 = Add<Button>("minus5");
        selection.Selection_Panel = Panel("Selection_Panel");
        selection.enough_Cash_panel = Panel("enough_Cash_panel");
        selection.loading_panel = Panel("loading_panel");

        // LoadingScreen sits on loading_panel itself, which Panel made inactive, so Engine gives
        // it no Awake or Start until the panel is shown. Its three children are inactive in
        // hierarchy along with it.
        LoadingScreen loading = selection.loading_panel.AddComponent<LoadingScreen>();
        loading.missionLoadingProgressBar = Add<Slider>("missionLoadingProgressBar", selection.loading_panel);
        loading.PlayButton = Add<Button>("PlayButton", selection.loading_panel);
        loading.loading_text = Add<Text>("loading_text", selection.loading_panel);
        loading.loading_text.text = "Loading...";
        loading.btn_clickSound = new AudioClip { name = "btn_click" };
    }

    // A unit slot for each unit a squad can cost: 500 Cash and more buys fewer than 50.
    const int Slots = 50;

    static void Gameplay()
    {
        game_manger manager = Add<game_manger>("game_manger");
        manager.Enemy_text = Add<Text>("Enemy_text");
        manager.player_text = Add<Text>("player_text");
        manager.playersMat = new Material[5];
        for (int k = 0; k < 5; k++)
            manager.playersMat[k] = new Material { name = "unit type " + (k + 1) };
        manager.Menus = new[] { Panel("pause_menu"), Panel("victory_menu"), Panel("defeat_menu") };
        // Twelve pairs of sides; for n = 3 the fields filled are PT3 and players3, then ET3 and
        // Enemies3.
        for (int n = 1; n <= 12; n++)
        {
            Team(manager, "PT" + n, "players" + n);
            Team(manager, "ET" + n, "Enemies" + n);
        }
    }

    // A side's parent (PTn or ETn) with its inactive unit slots, each unit with a child carrying the
    // renderer; both are wired into game_manger's fields of those names.
    static void Team(game_manger manager, string parentName, string arrayName)
    {
        GameObject parent = new GameObject(parentName);
        GameObject[] units = new GameObject[Slots];
        for (int i = 0; i < Slots; i++)
        {
            // Units are named after the parent and slot, PT3_0 to PT3_49, and are parented to it.
            units[i] = Child(parentName + "_" + i, parent);
            Add<SkinnedMeshRenderer>("mesh", units[i]);
            // Only the unit's own flag is cleared; its mesh child is inactive in hierarchy through
            // it.
            units[i].SetActive(false);
        }
        // Fields are found by name at run time. If game_manger has no public field with this name,
        // GetField gives null and SetValue throws.
        typeof(game_manger).GetField(parentName).SetValue(manager, parent);
        typeof(game_manger).GetField(arrayName).SetValue(manager, units);
    }

    static void GunStore()
    {
        GunStore_manage store = Add<GunStore_manage>("GunStore_manage");
        // Four gun panels; each stat array below also has four entries.
        store.gunSwipe = new[] { Panel("gun0"), Panel("gun1"), Panel("gun2"), Panel("gun3") };
        store.buy_button = Add<Button>("buy_button").gameObject;
        store.equipe_button = Add<Button>("equipe_button").gameObject;
        store.equiped_button = Add<Button>("equiped_button").gameObject;
        store.Sl_Power = Add<Slider>("Sl_Power");
        store.Sl_MagzineSize = Add<Slider>("Sl_MagzineSize");
        store.Sl_FireRate = Add<Slider>("Sl_FireRate");
        store.Sl_Stability = Add<Slider>("Sl_Stability");
        store.arr_power = new[] { 0.3f, 0.5f, 0.7f, 0.9f };
        store.arr_magzine_size = new[] { 0.4f, 0.6f, 0.5f, 0.8f };
        store.arr_fire_rate = new[] { 0.5f, 0.7f, 0.4f, 0.6f };
        store.arr_stability = new[] { 0.6f, 0.4f, 0.8f, 0.7f };
        store.next_button = Add<Button>("next_button");
        store.prev_button = Add<Button>("prev_button");

        CashGoldManager wallet = Add<CashGoldManager>("CashGoldManager");
        wallet.Display_cash = Label("Display_cash", "");
        wallet.Display_gold = Label("Display_gold", "");
    }

    static void Shooting()
    {
        GameManagerScript manager = Add<GameManagerScript>("GameManagerScript");
        manager.PausePannel = Panel("PausePannel");
        manager.PauseButton = Add<Button>("PauseButton");
        manager.ActionCam = new GameObject("ActionCam");
        // ActionCam is listed with the panels so show reports it, though it starts active.
        Panels.Add(manager.ActionCam);

        Health player = Add<Health>("Player");
        player.transform.position = new Vector3(0, 0, -2);
        player.gameObject.AddComponent<sAI_PlayerHealthDetector>();
        player.gameObject.AddComponent<sAI_DetectGettingHit>();
        // The health label is an object of its own, linked to the player's Health through this
        // field.
        Label("HealthLabel", "").gameObject.AddComponent<sAI_UI_Health>().healthComponent = player;

        // 3 × 200 is more than the player's 500.
        for (int i = 1; i <= 3; i++)
        {
            sAI_SendDamage attacker = Add<sAI_SendDamage>("Attacker" + i);
            attacker.theVictim = player.gameObject;
            // Attackers start inactive, so they get no Awake, Start or Update until turned on with
            // on Attacker1 to on Attacker3.
            attacker.gameObject.SetActive(false);
        }

        GameObject hitEffect = new GameObject("HitEffect");
        // HitEffect has no Collider, so rays never stop at it.
        hitEffect.transform.position = new Vector3(0, 50, 0);
        // Target1 straight ahead of Bullet1; Target2, an instant-kill area, ahead of Bullet2.
        Target("Target1", 0);
        // A ray along +z from Bullet1 at (0, 0, 0) meets Target1's sphere at distance 10 − 0.5 =
        // 9.5. Target2 lies 3 units to the side, beyond that ray's 0.5 radius, and the same holds
        // the other way round for Bullet2.
        GameObject instantKill = Target("Target2", 3);
        instantKill.AddComponent<InstantKillHitArea>();
        instantKill.AddComponent<DeathEffectsBasic>().chanceOfRevive = 0.5f;
        Bullet("Bullet1", 0, hitEffect);
        Bullet("Bullet2", 3, hitEffect);

        Add<UFPSAIBulletDamageAddon>("AIBullet");
    }

    static GameObject Target(string name, float x)
    {
        Health target = Add<Health>(name);
        target.transform.position = new Vector3(x, 0, 10);
        // The Collider is what makes Physics.Raycast see this object.
        target.gameObject.AddComponent<Collider>();
        target.gameObject.AddComponent<sAI_DetectGettingHit>();
        return target.gameObject;
    }

    static void Bullet(string name, float x, GameObject hitEffect)
    {
        UFPSPlayerBulletDamageAddon bullet = Add<UFPSPlayerBulletDamageAddon>(name);
        bullet.transform.position = new Vector3(x, 0, 0);
        bullet.onHitEffects = hitEffect;
        // Bullets start inactive and are started with on Bullet1 or on Bullet2.
        bullet.gameObject.SetActive(false);
    }

    static T Add<T>(string name, GameObject parent = null) where T : Component, new()
    {
        // The GameObject constructor registers the object with Engine, so everything laid out here
        // belongs to the scene being loaded.
        return Child(name, parent).AddComponent<T>();
    }

    static GameObject Child(string name, GameObject parent)
    {
        GameObject o = new GameObject(name);
        if (parent != null)
            o.transform.SetParent(parent.transform);
        return o;
    }

    static Text Label(string name, string text)
    {
        Text label = Add<Text>(name);
        label.text = text;
        return label;
    }

    static GameObject Panel(string name)
    {
        // Panels are top-level and start inactive, and each is recorded in Panels for show.
        GameObject panel = new GameObject(name);
        panel.SetActive(false);
        Panels.Add(panel);
        return panel;
    }
}
