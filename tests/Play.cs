// Drives the host as a user does, from a first launch: typed lines in, its answers out.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play
{
    readonly StringWriter output = new StringWriter();
    readonly Host host;
    public bool running = true;

    public Play(string scene = null)
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Input.horizontal = 0;
        batton_muw.nap_ = 0;
        start_batton.flag_shop = false;
        UnityPurchasing.answerPaid = false;
        UnityEngine.Random.InitState(7);
        Console.SetOut(output);
        host = new Host();
        if (scene != null) Run("load " + scene);
    }

    public string Run(params string[] lines)
    {
        output.GetStringBuilder().Clear();
        foreach (var line in lines) running = host.Run(line);
        return output.ToString();
    }

    public static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    public static string Text(string name) => Get<Text>(name).text;
    public static bool Shown(string name) => GameObject.Find(name) != null;

    // Waits until the spawner has put a ball with this tag into the scene; gives its name.
    public string Ball(string tag)
    {
        for (var i = 0; i < 300; i++)
        {
            var ball = Engine.scene.FirstOrDefault(g => g.tag == tag && g.name.EndsWith("(Clone)"));
            if (ball != null) return ball.name;
            Run("wait 1");
        }
        throw new Xunit.Sdk.XunitException("no " + tag + " ball");
    }

    // Starts play, then lets three hazards hit the paddle.
    public void Defeat()
    {
        Run("click trener_batton vhod_ehit");
        for (var i = 0; i < 3; i++) Run("hit " + Ball("hz") + " platforma");
    }
}
