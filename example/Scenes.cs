// The two scenes, built in code as the editor would have them: names, tags, components, inspector
// values, and the templates for spawned balls and effects. Art and sound are left out.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Objects are added to the scene in the order written here. Find and the frames walk them in that
/// order, so where a name repeats, the first active one created is the one found.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The object enters the scene at once, so Awake runs for each component added to it later. An
    /// object made inactive, or placed under an inactive parent, is skipped by Find and gets no
    /// Start or Update until it and every parent are active.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.parent = parent?.transform;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// The host's click, down and up reach an object only if its Image is enabled and a raycast
    /// target. A bare Obj has no Image at all, so it passes that test as well.
    /// </summary>
    static GameObject Button(string name, GameObject parent = null)
    {
        var go = Obj(name, parent);
        go.AddComponent<Image>();
        return go;
    }

    /// <summary>
    /// The Text added here is what the host's show command prints after the name.
    /// </summary>
    static GameObject Label(string name, GameObject parent = null)
    {
        var go = Obj(name, parent);
        go.AddComponent<Text>();
        return go;
    }

    /// <summary>
    /// A template is never added to the scene, so its scripts get no Awake, Start or Update and
    /// Find can't see it. Instantiate copies it in as NAME(Clone) with the same tag, and the copy's
    /// components then wake.
    /// </summary>
    static GameObject Template(string name, string tag = "Untagged") => new GameObject(name, false) { tag = tag };

    /// <summary>
    /// This returns the particle component rather than the object, so Instantiate of it hands back
    /// the matching component on the copy.
    /// </summary>
    static ParticleSystem Effect(string name) => Template(name).AddComponent<ParticleSystem>();

    /// <summary>
    /// This is a bare position at (x, y, 0) kept out of the scene; only its transform is read.
    /// </summary>
    static Transform Point(float x, float y) => new GameObject("point", false) { transform = { position = new Vector3(x, y, 0) } }.transform;

    /// <summary>
    /// The index picks the tag: 0 and 1 are sh, 2 and 3 are hz, 4 and 5 are mani. The name is the
    /// tag plus the index, for example hz3, and only hz balls set flag_hz_shar. Each ball gets its
    /// own effect templates.
    /// </summary>
    static GameObject Ball(int i)
    {
        var tag = i < 2 ? "sh" : i < 4 ? "hz" : "mani";
        var ball = Template(tag + i, tag);
        ball.AddComponent<Rigidbody>();
        ball.AddComponent<AudioSource>();
        var j = ball.AddComponent<jamp>();
        j.verh = 8;
        j.flag_hz_shar = tag == "hz";
        j.fvx_start = Template("fvx_start");
        j.fvx_contact = Template("fvx_contact");
        j.fvx_hz_shar = Template("fvx_hz_shar");
        j.udar = new AudioClip();
        return ball;
    }

    public static void Game()
    {
        var music = Obj("muzika").AddComponent<AudioSource>();
        Label("live").AddComponent<schetchil_live>();
        var score = Label("shetcik_dush");
        score.AddComponent<AudioSource>();
        score.AddComponent<schetchik_dush>();
        Label("mani").AddComponent<schetchik_mani>();
        // These are labels with a Text only and no script of their own.
        foreach (var name in new[] { "sec", "colichestvo_duh", "time_duh", "colichestvo_time", "time_time" }) Label(name);

        // The tutorial's button turns the spawner on.
        var spawner = Obj("spown_menedjer");
        // AddComponent has already run Awake before the values below are set. Start comes in a
        // later frame and sees them, and only once the script is enabled, since a disabled script
        // gets neither Start nor Update.
        var sm = spawner.AddComponent<spawn_menedjer>();
        sm.enabled = false;
        sm.time_max = 2;
        sm.time = 1;
        sm.time_ded_shansh = 3;
        // Six points along y = 6 at x = i - 2.5, giving -2.5, -1.5, -0.5, 0.5, 1.5 and 2.5.
        sm.point_spawn = Enumerable.Range(0, 6).Select(i => Point(i - 2.5f, 6)).ToArray();
        // Two more points at x = -2 and x = 2, also at height 6.
        sm.ded_point_spawn = new[] { Point(-2, 6), Point(2, 6) };
        // Ball(0) to Ball(5) give two templates each of sh, hz and mani.
        sm.obg = Enumerable.Range(0, 6).Select(Ball).ToArray();

        var ap = Obj("Paused_menedjer").AddComponent<AppPaused>();
        ap.time_sek = 3;
        ap.au_global = music;
        // The loading screen starts inactive, and every restart, exit and exit_shop button below
        // is handed this same object.
        var lading = Obj("lading", null, false);
        var paused = Obj("Paused");
        Button("prodoljit", paused).AddComponent<exit_pause_batton>();
        var defeat = Obj("defeat");
        // Both panels start active, and each gets its own restart, exit and exit_shop. The paused
        // panel's buttons are created first, so while both panels are shown, a host click on
        // restart reaches the paused copy.
        foreach (var panel in new[] { paused, defeat })
        {
            Button("restart", panel).AddComponent<restart_batton>().lading_ = lading;
            Button("exit", panel).AddComponent<exit_batton>().lading_ = lading;
            Button("exit_shop", panel).AddComponent<ehit_shop>().lading_ = lading;
        }
        var dm = Obj("defeat_menedjer").AddComponent<defeat_menedjer>();
        dm.au_global = music;
        // This field gets the spawner's GameObject, not its spawn_menedjer script.
        dm.spown_menedjer = spawner;
        dm.time = 1;

        var paddle = Obj("platforma");
        paddle.tag = "Player";
        paddle.AddComponent<Rigidbody>();
        var mw = paddle.AddComponent<muw>();
        mw.playerVelocity = 5;
        mw.bon = 2.5f;
        // The two buttons differ only in name and naprov_: -1 for left, +1 for right. Each also
        // gets clic_batton's scales, 1 normally and 0.9 when pressed, on every axis.
        foreach (var (name, side) in new[] { ("left", -1f), ("right", 1f) })
        {
            var b = Button(name);
            b.AddComponent<AudioSource>();
            b.AddComponent<batton_muw>().naprov_ = side;
            var cb = b.AddComponent<clic_batton>();
            cb.norm_poz = new Vector3(1, 1, 1);
            cb.clic_poz = new Vector3(0.9f, 0.9f, 0.9f);
        }
        Button("pause").AddComponent<batton_paused>();

        var funnel = Obj("voronka");
        funnel.tag = "dd";
        funnel.AddComponent<AudioSource>();
        var v = funnel.AddComponent<voronka>();
        // The effects are templates, so they stay out of the scene until something instantiates
        // them.
        v.fvx_zachot = Effect("fvx_zachot");
        v.fvx_zachot_mani = Effect("fvx_zachot_mani");
        v.fvx_zachot_minus = Effect("fvx_zachot_minus");
        var bottom = Obj("dno");
        bottom.AddComponent<AudioSource>();
        bottom.AddComponent<dno>().fvx = Template("fvx_dno");

        var trener = Obj("trener");
        // The tutorial button sits outside the trener panel. It is handed that panel, the defeat
        // panel and the music.
        var tm = Button("trener_batton").AddComponent<exit_trener_menejer>();
        tm.panel = trener;
        tm.panel_porojenia = defeat;
        tm.au_global = music;

        var bd = Button("baf_duh");
        bd.AddComponent<AudioSource>();
        var d = bd.AddComponent<baf_duh>();
        d.timer_sec = 10;
        // The children are made as Buttons only for their Image components, which these fields
        // take.
        d.temer = Button("temer_duh", bd).GetComponent<Image>();
        d.ris_1 = Button("ris_duh_1", bd).GetComponent<Image>();
        d.ris_2 = Button("ris_duh_2", bd).GetComponent<Image>();
        var bt = Button("baf_time");
        bt.AddComponent<AudioSource>();
        var t = bt.AddComponent<baf_time>();
        t.timer_sec = 10;
        t.Time_baf = 3;
        t.temer = Button("temer_time", bt).GetComponent<Image>();
        t.ris_1 = Button("ris_time", bt).GetComponent<Image>();

        // Range(1, 5) yields five numbers starting at 1, so the level holder gets fon1 to fon5,
        // all created active.
        Obj("nomer_lvl").AddComponent<nomer_lvl_class>().lvl = Enumerable.Range(1, 5).Select(i => Obj("fon" + i)).ToArray();
    }

    public static void Menu()
    {
        var music = Obj("muzika").AddComponent<AudioSource>();
        // Only this scene's music is started while the scene is built, so its isPlaying is true
        // from the first frame.
        music.Play();
        var coins = Label("Mani");
        // mani_magaz is handed the mani component on the same object; mani loads mani_player from
        // PlayerPrefs in its Start.
        coins.AddComponent<mani_magaz>().mn = coins.AddComponent<mani>();
        coins.AddComponent<mani_ril_plus>();
        var lading = Obj("lading", null, false);

        // The shop starts inactive, so nothing under it (the sections and all the goods) is found
        // by the host or gets Start until the shop is opened.
        var shop = Obj("shop", null, false);
        var sr = shop.AddComponent<smena_razdela>();
        // Only razdel0 starts active, matching what smena shows for index 0.
        sr.razdel = Enumerable.Range(0, 3).Select(i => Obj("razdel" + i, shop, i == 0)).ToArray();
        for (var i = 0; i < 3; i++)
        {
            // Each section button is given its own index into sr.razdel, from 0 to 2.
            var b = Button("razdel_btn" + i, shop).AddComponent<batton_smena_razdela>();
            b.sr = sr;
            b.razdel = i;
        }
        var open = Button("open_shop").AddComponent<batton_open_mani>();
        open.shop_panel = shop;
        open.sr = sr;
        var close = Button("shop_exit", shop).AddComponent<exit_vhod_razdel_batton>();
        close.panel = shop;
        close.au = music;

        // Each good adds one. A life costs 50, and each of the two bafs below costs 30.
        var live = Button("live_plus", sr.razdel[0]).AddComponent<live_plus>();
        live.colichestvo = 1;
        live.cena = 50;
        live.sr = sr;
        var duh = Button("baf_duh_plus", sr.razdel[0]).AddComponent<baf_duh_plus>();
        duh.colichestvo = 1;
        duh.cena = 30;
        duh.sr = sr;
        var time = Button("baf_time_plus", sr.razdel[0]).AddComponent<baf_time_plus>();
        time.colichestvo = 1;
        time.cena = 30;
        time.sr = sr;

        // Levels: one card shown at a time; the one touching the scroll's collider is selected.
        var levels = sr.razdel[1];
        // The congratulation panel starts hidden. Its ok button uses the same exit script as the
        // shop's exit button.
        var pozdr = Obj("pozdravlenie", levels, false);
        var ok = Button("pozdravlenie_ok", pozdr).AddComponent<exit_vhod_razdel_batton>();
        ok.panel = pozdr;
        ok.au = music;
        var nm = Obj("nomer_lvl", levels).AddComponent<nomer_lvl_class>();
        var cards = new GameObject[5];
        for (var i = 0; i < 5; i++)
        {
            // Cards lvl1 to lvl5 get id_lvl 1 to 5. conec marks the ends: 1 for lvl1, 2 for lvl5,
            // 0 for the cards between. Only lvl1 starts bought and chosen.
            cards[i] = Obj("lvl" + (i + 1), levels);
            cards[i].tag = "lvll";
            var ts = cards[i].AddComponent<tovar_lvl_sostoynie>();
            ts.id_lvl = i + 1;
            ts.conec = i == 0 ? 1 : i == 4 ? 2 : 0;
            ts.kuplin_da_net = ts.vabran_da_net = i == 0 ? 1 : 0;
            // Every card has its own pokupka, vabar, ok and zagluska, so Find by any of these
            // names returns lvl1's while it is active.
            ts.pokupka = Button("pokupka", cards[i]);
            ts.vabar = Button("vabar", cards[i]);
            ts.ok = Obj("ok", cards[i]);
            ts.zagluska = Obj("zagluska", cards[i]);
            ts.panel_poadrovleniy = pozdr;
            var buy = ts.pokupka.AddComponent<lvl_plus>();
            // The price is 100 * i, so lvl1 is free, lvl2 costs 100 and lvl5 costs 400.
            buy.cena = 100 * i;
            buy.sr = sr;
            // Every vabar_lvl gets the same array while it is still being filled. Since it is one
            // array, all five cards are in it by the time Start runs in the next frame.
            ts.vabar.AddComponent<vabar_lvl>().tovar = cards;
        }
        nm.lvl = cards;
        var scrol = Obj("scrol", levels).AddComponent<scrol_lvl>();
        scrol.l_baton = Button("lvl_left", levels);
        scrol.p_batton = Button("lvl_right", levels);
        // lvl_left shifts by -1 and lvl_right by +1, and both act on the same nomer_lvl_class.
        foreach (var (button, sdvig) in new[] { (scrol.l_baton, -1), (scrol.p_batton, 1) })
        {
            var shift = button.AddComponent<batton_lvl_magaz>();
            shift.nm = nm;
            shift.sdvig = sdvig;
        }

        // Each of the three store buttons gets its own PurchaseManager. The store controller is
        // static, so once the first one's Awake has set it, the others skip initialising.
        foreach (var pack in new[] { "mani_150", "mani_350", "mani_550" }) Button(pack, sr.razdel[2]).AddComponent<PurchaseManager>();

        var zvuk = Obj("zvuk");
        var mz = zvuk.AddComponent<menedjer_zvyk>();
        mz.es = Button("zvuk_da", zvuk).GetComponent<Image>();
        mz.no = Button("zvuk_net", zvuk).GetComponent<Image>();
        Button("del_save").AddComponent<del_save>();
        Button("laik").AddComponent<laik_batton>();
        Button("exit_game").AddComponent<exit_game_batton>();
        Button("lidirs").AddComponent<lidirs_bord>();
        Label("max_dusha").AddComponent<max_dusha>();
        // The start button gets the shared loading screen and the shop, which its Start opens when
        // flag_shop has been set.
        var start = Button("start").AddComponent<start_batton>();
        start.lading_ = lading;
        start.shop_panel = shop;

        var vhod = Obj("vhod");
        // vhod_batton sits outside the vhod panel. Of the three exit_vhod_razdel_batton scripts,
        // it is the only one with flag_dly_magaz set.
        var enter = Button("vhod_batton").AddComponent<exit_vhod_razdel_batton>();
        enter.panel = vhod;
        enter.flag_dly_magaz = true;
        enter.au = music;
    }
}
