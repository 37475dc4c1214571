// Example: does the Unity engine's part for the Home scene.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Home
{
    /// <summary>
    /// Every object made since the last Load, in creation order; messages reach objects in this
    /// order.
    /// </summary>
    static List<GameObject> scene;
    /// <summary>
    /// Objects already sent Start, so each gets it once per Load.
    /// </summary>
    static HashSet<GameObject> started;
    static GameObject[] panels;
    static LevelSelector selector;

    public static void Load()
    {
        // Load starts over each time: new lists drop the old objects, so tests can call it again
        // after changing PlayerPrefs.
        Application.LoadLevel("Home");
        scene = new();
        started = new();
        var audio = Make("Click");
        // The click object holds both components, and its source is wired into the manager.
        audio.AddComponent<AudioManager>().clickSound = audio.AddComponent<AudioSource>();
        var home = Make("Home").AddComponent<HomeManager>();
        panels = new[] { home.levelSelectorPanel = Make("Levels"), home.tutorialPanel = Make("Tutorial"), home.settingPanel = Make("Setting") };
        // Panels start hidden, and the stub's SendMessage skips inactive objects, so a panel's
        // components get no message until something shows it.
        foreach (var panel in panels)
            panel.SetActive(false);
        selector = panels[0].AddComponent<LevelSelector>();
        selector.maxPageNumber = 2;
        selector.leftBtn = Make("Left", panels[0]);
        selector.rightBtn = Make("Right", panels[0]);
        selector.levelItem = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            selector.levelItem[i] = Make("Item", panels[0]);
            Make("Lock", selector.levelItem[i]);
            // Screen finds these two children by name to print each item.
            Make("LevelText", selector.levelItem[i]).AddComponent<Text>();
        }
        foreach (var o in scene)
            o.SendMessage("Awake");
        Frame();
    }

    /// <summary>
    /// The button name is called as a method on every active component that has one by that name,
    /// with value passed when the method takes a parameter; for example, "LoadGame 3" calls
    /// LoadGame(3). Then one frame runs.
    /// </summary>
    public static void Click(string button, int value = 0)
    {
        foreach (var o in scene)
            o.SendMessage(button, value);
        Frame();
    }

    public static string Screen()
    {
        // For example, "Home: Levels Setting", or "Home:" when no panel is open.
        var screen = Application.loadedLevelName + ":" + string.Concat(panels.Where(p => p.activeSelf).Select(p => " " + p.name));
        if (!panels[0].activeSelf)
            return screen;
        // Each item prints its text, plus # when its Lock is active, for example "2#".
        var row = selector.levelItem.Select(item => item.transform.Find("LevelText").GetComponent<Text>().text
            + (item.transform.Find("Lock").gameObject.activeSelf ? "#" : ""));
        return screen + "\n" + (selector.leftBtn.activeSelf ? "< " : "") + string.Join(" ", row) + (selector.rightBtn.activeSelf ? " >" : "");
    }

    static void Main()
    {
        Load();
        Console.WriteLine(Screen());
        string line;
        // Stops once a click loads another level, or when input ends.
        while (Application.loadedLevelName == "Home" && (line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ');
            Click(words[0], words.Length > 1 ? int.Parse(words[1]) : 0);
            Console.WriteLine(Screen());
        }
    }

    // Start to each object when it is first active, then Update.
    static void Frame()
    {
        foreach (var o in scene)
            if (o.activeSelf && started.Add(o))
                o.SendMessage("Start");
        foreach (var o in scene)
            o.SendMessage("Update");
    }

    static GameObject Make(string name, GameObject parent = null)
    {
        var o = new GameObject(name);
        if (parent != null)
            o.transform.SetParent(parent.transform);
        scene.Add(o);
        return o;
    }
}
