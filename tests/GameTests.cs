// The game scene's jobs, each run from the host as a user types them.
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>
/// Every test starts from a new Play, which wipes PlayerPrefs and resets time scale, volume, input
/// axis, the purchase answer and the random seed, so no result hinges on which test ran before;
/// tests run one at a time because these statics are shared.
/// </summary>
public class GameTests
{
    [Fact]
    public void Tutorial_button_closes_the_panel_and_starts_spawning_and_music()
    {
        // Loading the game scene on a first launch opens the trener panel and keeps the spawner
        // component disabled until that panel's button is clicked.
        var p = new Play("game");
        Assert.True(Shown("trener"));
        Assert.False(Get<spawn_menedjer>("spown_menedjer").enabled);
        // One click both hides trener and enables spawning, and the same click starts the music.
        p.Run("click trener_batton vhod_ehit");
        Assert.False(Shown("trener"));
        Assert.True(Get<spawn_menedjer>("spown_menedjer").enabled);
        Assert.True(Get<AudioSource>("muzika").isPlaying);
    }

    [Fact]
    public void Tutorial_button_during_defeat_leaves_the_music_stopped()
    {
        var p = new Play("game");
        // After Defeat and 1.5 s the defeat panel is up, so this click brings trener back instead
        // of closing it, and the music must stay off.
        p.Defeat();
        p.Run("wait 1.5", "click trener_batton vhod_ehit");
        Assert.True(Shown("trener"));
        Assert.False(Get<AudioSource>("muzika").isPlaying);
    }

    [Fact]
    public void Held_buttons_move_the_paddle_within_bon_and_release_stops_it()
    {
        var p = new Play("game");
        var paddle = GameObject.Find("platforma").transform;
        // Holding right for 0.2 s puts the paddle near x 1, about 5 units a second; the held
        // button shrinks to 0.9 and plays its own sound.
        p.Run("down right", "wait 0.2");
        Assert.InRange(paddle.position.x, 0.9f, 1.1f);
        Assert.Equal(0.9f, GameObject.Find("right").transform.localScale.x);
        Assert.True(Get<AudioSource>("right").isPlaying);
        // Two more seconds would carry it to about x 11, but it stops at the 2.5 bound.
        p.Run("wait 2");
        Assert.Equal(2.5f, paddle.position.x);
        // Releasing halts the paddle and restores the button's scale to 1.
        p.Run("up right", "wait 1");
        Assert.Equal(2.5f, paddle.position.x);
        Assert.Equal(1f, GameObject.Find("right").transform.localScale.x);
        // Three seconds of left from 2.5 would reach -12.5, so it ends on the matching -2.5 bound.
        p.Run("down left", "wait 3", "up left");
        Assert.Equal(-2.5f, paddle.position.x);
    }

    [Fact]
    public void With_test_on_a_desktop_the_keyboard_axis_steers_instead_of_the_buttons()
    {
        var p = new Play("game");
        // With test_ set, a held on-screen button leaves the paddle at x 0, and the Input
        // horizontal axis moves it instead at the same speed.
        Get<muw>("platforma").test_ = true;
        p.Run("down right", "wait 0.2", "up right");
        Assert.Equal(0f, GameObject.Find("platforma").transform.position.x);
        p.Run("axis -1", "wait 0.2");
        Assert.InRange(GameObject.Find("platforma").transform.position.x, -1.1f, -0.9f);
    }

    [Fact]
    public void Balls_spawn_at_the_points_ever_faster_and_hazards_at_their_own()
    {
        var p = new Play("game");
        // 2.05 s after spawning starts, time_max has dropped to 1.98, checked to three decimals.
        p.Run("click trener_batton vhod_ehit", "wait 2.05");
        var sm = Get<spawn_menedjer>("spown_menedjer");
        Assert.Equal(1.98f, sm.time_max, 3);
        // Ball waits in 1 s steps until a clone with the tag exists, so each call can also advance
        // play; hz balls appear at y 6 with x at 2 or -2.
        var hz = GameObject.Find(p.Ball("hz"));
        Assert.Equal(6f, hz.transform.position.y);
        Assert.Equal(2f, System.Math.Abs(hz.transform.position.x));
        // With time_max forced to 1.01, three seconds on, time sits 0.01 above it at 1.02.
        sm.time_max = 1.01f;
        p.Run("wait 3");
        Assert.Equal(sm.time, sm.time_max + 0.01f, 3);
    }

    [Fact]
    public void Funnel_scores_souls_takes_hazards_never_below_zero_and_counts_coins()
    {
        var p = new Play("game");
        p.Run("click trener_batton vhod_ehit");
        // An hz ball reaching voronka at a score of 0 leaves it at 0, not -1.
        p.Run("hit " + p.Ball("hz") + " voronka");
        Assert.Equal("0", Text("shetcik_dush"));
        p.Run("hit " + p.Ball("sh") + " voronka");
        p.Run("hit " + p.Ball("sh") + " voronka");
        Assert.Equal("2", Text("shetcik_dush"));
        // Two sh balls raised the score to 2; the next hz takes one back, to 1.
        p.Run("hit " + p.Ball("hz") + " voronka");
        Assert.Equal("1", Text("shetcik_dush"));
        // A mani ball adds 1 to the saved coin total, 5 to 6, while the mani text counts only this
        // game's coins.
        PlayerPrefs.SetInt("mani_player", 5);
        p.Run("hit " + p.Ball("mani") + " voronka");
        Assert.Equal("1", Text("mani"));
        Assert.Equal(6, PlayerPrefs.GetInt("mani_player"));
    }

    [Fact]
    public void Score_turns_red_once_it_beats_a_saved_best()
    {
        // Play is built without a scene so dusha_max can be seeded before the game loads.
        var p = new Play();
        PlayerPrefs.SetInt("dusha_max", 1);
        p.Run("load game", "click trener_batton vhod_ehit");
        p.Run("hit " + p.Ball("sh") + " voronka");
        // A score of 1 equal to the saved best stays white; only the score of 2, above it, turns
        // red and plays the counter's sound.
        Assert.Equal(Color.white, Get<Text>("shetcik_dush").color);
        p.Run("hit " + p.Ball("sh") + " voronka");
        Assert.Equal(Color.red, Get<Text>("shetcik_dush").color);
        Assert.True(Get<AudioSource>("shetcik_dush").isPlaying);
    }

    [Fact]
    public void Lives_start_from_saved_and_bought_and_balls_cost_them()
    {
        var p = new Play();
        // A saved live_lvl below three counts as three, so 3 plus 2 bought gives 5, and the bought
        // key is deleted so it is applied once.
        PlayerPrefs.SetInt("live_lvl", 1);
        PlayerPrefs.SetInt("live_magaz", 2);
        p.Run("load game", "click trener_batton vhod_ehit");
        Assert.Equal("5", Text("live"));
        Assert.False(PlayerPrefs.HasKey("live_magaz"));
        var soul = GameObject.Find(p.Ball("sh"));
        // An sh ball hitting the paddle stays in play at no cost; hitting dno removes it and costs
        // a life, 5 to 4.
        p.Run("hit " + soul.name + " platforma");
        Assert.Contains(soul, Engine.scene);
        Assert.Equal("5", Text("live"));
        p.Run("hit " + soul.name + " dno");
        Assert.DoesNotContain(soul, Engine.scene);
        Assert.Equal("4", Text("live"));
        var hazard = GameObject.Find(p.Ball("hz"));
        // This hz is removed on the paddle, and together with the next hz reaching dno the two
        // cost one life in all, 4 to 3.
        p.Run("hit " + hazard.name + " platforma");
        Assert.DoesNotContain(hazard, Engine.scene);
        hazard = GameObject.Find(p.Ball("hz"));
        p.Run("hit " + hazard.name + " dno");
        Assert.DoesNotContain(hazard, Engine.scene);
        Assert.Equal("3", Text("live"));
    }

    [Fact]
    public void Saved_lives_of_three_or_more_are_kept()
    {
        var p = new Play();
        // A saved 4 is kept as is, so 4 plus 1 bought also gives 5.
        PlayerPrefs.SetInt("live_lvl", 4);
        PlayerPrefs.SetInt("live_magaz", 1);
        p.Run("load game");
        Assert.Equal("5", Text("live"));
    }

    [Fact]
    public void Defeat_freezes_play_and_shows_its_panel_after_time_real_seconds()
    {
        var p = new Play("game");
        // Defeat sets time scale to 0, removes the spawner object, disables the paddle's muw and
        // saves live_lvl as 0.
        p.Defeat();
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Shown("spown_menedjer"));
        Assert.False(Get<muw>("platforma").enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("live_lvl"));
        Assert.False(Shown("defeat"));
        // The defeat panel appears only after a further 1 s even at time scale 0, so that delay
        // runs in real time; away after defeat opens no Paused panel.
        p.Run("wait 1");
        Assert.True(Shown("defeat"));
        p.Run("away", "wait 1");
        Assert.False(Shown("Paused"));
    }

    [Fact]
    public void Pause_saves_and_freezes_and_continue_counts_down_before_play()
    {
        var p = new Play("game");
        p.Run("click trener_batton vhod_ehit");
        // Pausing after one sh score saves 1 as the best and the current 3 lives.
        p.Run("hit " + p.Ball("sh") + " voronka", "click pause paused");
        Assert.True(Shown("Paused"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("dusha_max"));
        Assert.Equal(3, PlayerPrefs.GetInt("live_lvl"));
        // Continue hides Paused but keeps time frozen while sec counts down; 1 s in, it reads 2.
        p.Run("click prodoljit exit", "wait 1");
        Assert.False(Shown("Paused"));
        Assert.Equal("2", Text("sec"));
        Assert.Equal(0f, Time.timeScale);
        // At 2.1 s in all, play resumes at time scale 1 and sec is disabled; away during play then
        // opens Paused.
        p.Run("wait 1.1");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Get<Text>("sec").enabled);
        p.Run("away");
        Assert.True(Shown("Paused"));
    }

    [Fact]
    public void Pause_keeps_a_higher_saved_best()
    {
        var p = new Play();
        PlayerPrefs.SetInt("dusha_max", 5);
        p.Run("load game", "click trener_batton vhod_ehit");
        // With a saved best of 5, leaving at a score of 1 keeps 5, so only a higher score replaces
        // it.
        p.Run("hit " + p.Ball("sh") + " voronka", "away");
        Assert.Equal(5, PlayerPrefs.GetInt("dusha_max"));
    }

    [Fact]
    public void Soul_power_up_spends_a_charge_and_stops_hazards_for_its_time()
    {
        var p = new Play();
        PlayerPrefs.SetInt("baf_duh", 2);
        // Two clicks from 2 charges spend only one, since the second comes while the power-up is
        // already running.
        p.Run("load game", "click trener_batton vhod_ehit", "click baf_duh baf", "click baf_duh baf");
        Assert.Equal(1, PlayerPrefs.GetInt("baf_duh"));
        Assert.True(Get<spawn_menedjer>("spown_menedjer").baff);
        p.Run("wait 9.5");
        // Over 9.5 s no hz2 or hz3 clone appears and the temer fill drains to between 0.01 and
        // 0.1, so a run lasts about 10 s.
        Assert.Null(GameObject.Find("hz2(Clone)") ?? GameObject.Find("hz3(Clone)"));
        Assert.InRange(Get<baf_duh>("baf_duh").temer.fillAmount, 0.01f, 0.1f);
        p.Run("wait 1");
        Assert.False(Get<spawn_menedjer>("spown_menedjer").baff);
        // A click while paused spends no charge.
        p.Run("click pause paused", "wait 0.1", "click baf_duh baf");
        Assert.Equal(1, PlayerPrefs.GetInt("baf_duh"));
        // 2.5 s covers the resume countdown; the last charge is then spent, and when that run ends
        // with none left the button image is disabled.
        p.Run("click prodoljit exit", "wait 2.5", "click baf_duh baf", "wait 10.5");
        Assert.False(Get<Image>("baf_duh").enabled);
        // A click with no charges keeps the count at 0.
        p.Run("click baf_duh baf");
        Assert.Equal(0, PlayerPrefs.GetInt("baf_duh"));
    }

    [Fact]
    public void Time_power_up_sets_the_spawn_interval_while_it_runs()
    {
        var p = new Play("game");
        // A first launch holds 2 time charges; using one sets time to 3.
        p.Run("click trener_batton vhod_ehit", "click baf_time baf");
        Assert.Equal(1, PlayerPrefs.GetInt("baf_time"));
        Assert.Equal(3f, Get<spawn_menedjer>("spown_menedjer").time);
        // A second click while it runs spends nothing, and 10.1 s later time reads 1.
        p.Run("click baf_time baf", "wait 10.1");
        Assert.Equal(1, PlayerPrefs.GetInt("baf_time"));
        Assert.Equal(1f, Get<spawn_menedjer>("spown_menedjer").time);
    }

    [Fact]
    public void Leaving_saves_the_best_and_exit_to_shop_opens_the_shop()
    {
        var p = new Play("game");
        p.Run("click trener_batton vhod_ehit");
        // Restart from pause shows lading and saves the best of 1; exit does the same.
        p.Run("hit " + p.Ball("sh") + " voronka", "click pause paused", "click restart restart");
        Assert.True(Shown("lading"));
        Assert.Equal(1, PlayerPrefs.GetInt("dusha_max"));
        p.Run("load game", "click pause paused", "click exit exit");
        Assert.True(Shown("lading"));
        // After exit_shop, loading the menu opens the shop and leaves flag_shop false.
        p.Run("load game", "click pause paused", "click exit_shop exit", "load menu");
        Assert.True(Shown("shop"));
        Assert.False(start_batton.flag_shop);
    }

    [Fact]
    public void The_chosen_level_background_is_shown()
    {
        var p = new Play("game");
        // A first launch shows fon1; saving lvl_nomer_magaz as 3 and reloading shows fon3 and
        // hides fon1.
        Assert.True(Shown("fon1"));
        PlayerPrefs.SetInt("lvl_nomer_magaz", 3);
        p.Run("load game");
        Assert.True(Shown("fon3"));
        Assert.False(Shown("fon1"));
    }
}
