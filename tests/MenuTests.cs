// The menu's and shop's jobs, each run from the host as a user types them.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;
using static Play;

public class MenuTests
{
    /// <summary>
    /// Play is built without a scene so the coin count is saved before the menu loads and reads it.
    /// </summary>
    static Play Menu(int coins)
    {
        var p = new Play();
        PlayerPrefs.SetInt("mani_player", coins);
        p.Run("load menu");
        return p;
    }

    [Fact]
    public void Coins_show_the_saved_count()
    {
        Menu(42);
        Assert.Equal("42", Text("Mani"));
    }

    [Fact]
    public void Shop_opens_on_its_section_and_buttons_switch_sections()
    {
        var p = new Play("menu");
        // Opening the shop shows razdel0; each section button shows its own section and hides the
        // others.
        p.Run("click open_shop clic");
        Assert.True(Shown("razdel0"));
        p.Run("click razdel_btn2 clic");
        Assert.True(Shown("razdel2"));
        Assert.False(Shown("razdel0"));
        p.Run("click shop_exit vhod_ehit");
        Assert.False(Shown("shop"));
    }

    [Fact]
    public void Buying_spends_coins_and_adds_lives_and_charges_for_the_next_game()
    {
        var p = Menu(100);
        // From 100 coins a live and a baf_duh charge together leave 20; each purchase is saved at
        // once, live_magaz to 1 and baf_duh from 2 to 3.
        p.Run("click open_shop clic", "click live_plus proverka_mani", "click baf_duh_plus proverka_mani");
        Assert.Equal("20", Text("Mani"));
        Assert.Equal(20, PlayerPrefs.GetInt("mani_player"));
        Assert.Equal(1, PlayerPrefs.GetInt("live_magaz"));
        Assert.Equal(3, PlayerPrefs.GetInt("baf_duh"));
        // With 20 coins the next live is refused, coins stay 20, and razdel2 is shown instead.
        p.Run("click live_plus proverka_mani");
        Assert.Equal("20", Text("Mani"));
        Assert.True(Shown("razdel2"));
        PlayerPrefs.SetInt("mani_player", 60);
        // From 60 coins one baf_duh and one baf_time charge both go through, giving 4 and 3.
        p.Run("load menu", "click open_shop clic", "click baf_duh_plus proverka_mani", "click baf_time_plus proverka_mani");
        Assert.Equal(4, PlayerPrefs.GetInt("baf_duh"));
        Assert.Equal(3, PlayerPrefs.GetInt("baf_time"));
        // Charges bought before the first game already hold its 2 starter charges.
        p.Run("load game");
        // One bought life on top of the first launch's 3 gives 4.
        Assert.Equal("4", Text("live"));
        Assert.Equal("4", Text("colichestvo_duh"));
        Assert.Equal("3", Text("colichestvo_time"));
    }

    [Fact]
    public void Levels_are_scrolled_bought_and_chosen_for_the_game()
    {
        var p = Menu(150);
        // The lvl1 card has no left button and shows ok for the level in use.
        p.Run("click open_shop clic", "click razdel_btn1 clic", "hit scrol lvl1");
        Assert.False(Shown("lvl_left"));
        Assert.True(Shown("ok"));
        // The lvl2 card shows both arrows, the pokupka button and zagluska.
        p.Run("click lvl_right tap", "hit scrol lvl2");
        Assert.True(Shown("lvl2"));
        Assert.False(Shown("lvl1"));
        Assert.True(Shown("lvl_left") && Shown("lvl_right") && Shown("pokupka") && Shown("zagluska"));
        // Buying lvl2 costs 100, 150 to 50, saves lvl2pok as 1 and offers vabar.
        p.Run("click pokupka proverka_mani");
        Assert.Equal("50", Text("Mani"));
        Assert.Equal(1, PlayerPrefs.GetInt("lvl2pok"));
        Assert.True(Shown("pozdravlenie") && Shown("vabar"));
        // vabar moves the choice from lvl1 to lvl2 and saves mis as 2.
        p.Run("click vabar vabar");
        Assert.True(Shown("ok"));
        Assert.Equal(0, PlayerPrefs.GetInt("lvl1vab"));
        Assert.Equal(1, PlayerPrefs.GetInt("lvl2vab"));
        Assert.Equal(2, PlayerPrefs.GetInt("mis"));
        // With 50 coins lvl3 is refused and razdel2 is shown; the game then shows fon2 for the
        // chosen level.
        p.Run("click lvl_right tap", "hit scrol lvl3", "click pokupka proverka_mani");
        Assert.Equal("50", Text("Mani"));
        Assert.True(Shown("razdel2"));
        p.Run("load game");
        Assert.True(Shown("fon2"));
    }

    [Fact]
    public void Last_level_card_hides_the_right_button()
    {
        var p = new Play();
        // With lvl_nomer_magaz at 5 the lvl5 card keeps left but hides right.
        PlayerPrefs.SetInt("lvl_nomer_magaz", 5);
        p.Run("load menu", "click open_shop clic", "click razdel_btn1 clic", "hit scrol lvl5");
        Assert.True(Shown("lvl_left"));
        Assert.False(Shown("lvl_right"));
    }

    [Fact]
    public void Coin_packs_are_unpaid_here_and_credit_their_coins_when_paid()
    {
        var p = Menu(10);
        var log = new StringWriter();
        var error = Console.Error;
        // Standard error is captured to read the failure line and restored in finally so later
        // output goes to the console again.
        Console.SetError(log);
        try { p.Run("click open_shop clic", "click razdel_btn2 clic", "click mani_150 BuyConsumable 150"); }
        finally { Console.SetError(error); }
        Assert.Equal("10", Text("Mani"));
        Assert.Contains("purchase 150 failed", log.ToString());
        UnityPurchasing.answerPaid = true;
        // Once purchases answer paid, the three packs add 150, 350 and 550: 10 becomes 1060, shown
        // and saved.
        p.Run("click mani_150 BuyConsumable 150", "click mani_350 BuyConsumable 350", "click mani_550 BuyConsumable 550");
        Assert.Equal("1060", Text("Mani"));
        Assert.Equal(1060, PlayerPrefs.GetInt("mani_player"));
    }

    [Fact]
    public void Sound_toggle_is_saved_and_restored()
    {
        var p = new Play("menu");
        // The toggle mutes the listener and saves zvuk as 0.
        p.Run("click zvuk clic");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("zvuk"));
        AudioListener.volume = 1;
        // Reloading reapplies the saved 0 over the forced volume 1 and shows zvuk_net with zvuk_da
        // hidden.
        p.Run("load menu");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Contains("zvuk_net\n", p.Run("show"));
        Assert.Contains("zvuk_da (hidden)", p.Run("show"));
        p.Run("click zvuk clic");
        Assert.Equal(1f, AudioListener.volume);
    }

    [Fact]
    public void Delete_save_makes_the_next_start_a_first_launch()
    {
        var p = new Play("game");
        // del_save leaves no prefs, so the next game starts with 2 baf_duh charges although one
        // was spent.
        p.Run("click trener_batton vhod_ehit", "click baf_duh baf", "load menu", "click del_save del");
        Assert.Equal("", p.Run("prefs"));
        p.Run("load game");
        Assert.Equal("2", Text("colichestvo_duh"));
    }

    [Fact]
    public void Best_score_is_shown_and_reported_to_the_leaderboard()
    {
        var p = new Play();
        PlayerPrefs.SetInt("dusha_max", 7);
        p.Run("load menu");
        Assert.Equal("7", Text("max_dusha"));
        // The click prints the leaderboard report carrying the saved best of 7.
        Assert.Contains("LEADERBOARD_ID_PLACEHOLDER: 7", p.Run("click lidirs liders_pusk"));
    }

    [Fact]
    public void Rate_opens_the_store_address_and_quit_ends_the_program()
    {
        var p = new Play("menu");
        // running mirrors the host's answer to the last line; like keeps it true and exit_game
        // turns it false.
        Assert.StartsWith("https://play.google.com/store/apps/details?id=", p.Run("click laik like"));
        Assert.True(p.running);
        p.Run("click exit_game exit_game");
        Assert.False(p.running);
    }

    [Fact]
    public void Entry_panel_holds_the_music_until_clicked_and_start_shows_loading()
    {
        var p = new Play("menu");
        // The music stays off until vhod_batton is clicked; a second click brings vhod back.
        Assert.False(Get<AudioSource>("muzika").isPlaying);
        p.Run("click vhod_batton vhod_ehit");
        Assert.False(Shown("vhod"));
        Assert.True(Get<AudioSource>("muzika").isPlaying);
        p.Run("click vhod_batton vhod_ehit");
        Assert.True(Shown("vhod"));
        p.Run("click start start");
        Assert.True(Shown("lading"));
    }
}
