// The host: does the engine's part for the game's scripts. It loads the two scenes built in Scenes,
// runs frames (60 a second of game time) and turns typed lines into clicks, presses and contacts.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Host
{
    bool quit;

    public Host() => Application.quitting += () => quit = true;

    // Runs one typed line; false once the game has quit.
    public bool Run(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w.FirstOrDefault())
        {
            case null:
                break;
            case "load" when w.Length == 2 && (w[1] == "menu" || w[1] == "game"):
                Engine.Load(w[1] == "menu" ? Scenes.Menu : Scenes.Game);
                break;
            case "wait" when w.Length == 2:
                for (var i = (int)Math.Round(Number(w[1]) / Engine.frame); i > 0 && !quit; i--) Engine.Frame();
                break;
            case "click" when w.Length == 3 || w.Length == 4:
                Input(w[1], go => Click(go, w[2], w.Skip(3).ToArray()));
                break;
            case "down" when w.Length == 2:
                Input(w[1], go => Array.ForEach(go.GetComponents<IPointerDownHandler>(), h => h.OnPointerDown(new PointerEventData())));
                break;
            case "up" when w.Length == 2:
                Input(w[1], go => Array.ForEach(go.GetComponents<IPointerUpHandler>(), h => h.OnPointerUp(new PointerEventData())));
                break;
            case "hit" when w.Length == 3:
                Engine.Frame(() =>
                {
                    GameObject go = Find(w[1]), other = go == null ? null : Find(w[2]);
                    if (other == null) return;
                    Engine.Touch(go, other);
                    Engine.Touch(other, go);
                });
                break;
            case "axis" when w.Length == 2:
                UnityEngine.Input.horizontal = Number(w[1]);
                break;
            case "away" when w.Length == 1:
                Engine.Frame(() =>
                {
                    foreach (var go in Engine.scene.Where(g => g.activeInHierarchy).ToList())
                    {
                        Engine.Send(go, "OnApplicationPause", true);
                        Engine.Send(go, "OnApplicationFocus", false);
                    }
                });
                break;
            case "show" when w.Length == 1:
                foreach (var go in Engine.scene.Where(g => g.activeInHierarchy)) Console.WriteLine(Describe(go));
                break;
            case "prefs" when w.Length == 1:
                foreach (var p in PlayerPrefs.all.OrderBy(p => p.Key)) Console.WriteLine(p.Key + " = " + p.Value);
                break;
            default:
                Console.WriteLine("? " + line);
                break;
        }
        return !quit;
    }

    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    GameObject Find(string name)
    {
        var go = GameObject.Find(name);
        if (go == null) Console.WriteLine("no " + name);
        return go;
    }

    // Input comes in a frame of its own, after Start and before Update, and reaches an active object
    // unless its Image is hidden or no raycast target, as the event system would have it.
    void Input(string name, Action<GameObject> act) => Engine.Frame(() =>
    {
        var go = Find(name);
        var image = go?.GetComponent<Image>();
        if (go != null && (image == null || image.enabled && image.raycastTarget)) act(go);
    });

    // A button's OnClick: the public method of one of the object's scripts, with its typed argument.
    void Click(GameObject go, string method, string[] args)
    {
        foreach (var script in go.GetComponents<MonoBehaviour>())
        {
            var m = script.GetType().GetMethod(method);
            if (m == null || m.GetParameters().Length != args.Length) continue;
            var values = m.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            Engine.Call(script, method, values);
            return;
        }
        Console.WriteLine("no " + method + " on " + go.name);
    }

    static string Describe(GameObject go)
    {
        var text = go.GetComponent<Text>();
        var image = go.GetComponent<Image>();
        var t = go.transform;
        return go.name + (text != null ? ": " + text.text : "")
            + (text?.enabled == false || image?.enabled == false ? " (hidden)" : "")
            + (t.position.x != 0 || t.position.y != 0 ? " at " + t.position : "")
            + (t.localScale.x != 1 ? " scale " + t.localScale : "");
    }
}
