// The host's part: builds the scene as Unity loads it, turns lines into clicks and events, runs frames.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Host
{
    /// <summary>
    /// Maps each ButtonTypes name, as ToString gives it, to that button's object, so an input line
    /// such as play clicks it.
    /// </summary>
    Dictionary<string, GameObject> buttons = new Dictionary<string, GameObject>();
    public SwitchScene switchScene;
    public OpenButton openButton;
    public HelpOpenMessage message;
    public TextMesh sheet;

    public Host()
    {
        // Empties the player loop's lists, so an earlier scene's components and coroutines get no
        // more Start, Update or resumption; Time.time keeps its value.
        PlayerLoop.NewScene();
        // Added first, so its Awake sets the static EventManager instance before any later
        // component is added.
        Add<EventManager>();
        Add<Camera>();
        switchScene = Add<SwitchScene>();
        switchScene.blackCurtain = Add<SpriteRenderer>();
        openButton = Add<OpenButton>();
        openButton.effectError = Add<ParticleSystem>();
        openButton.effectOk = Add<ParticleSystem>();
        openButton.whiteCurtaine = Add<SpriteRenderer>();
        Add<HelpButton>();
        message = Add<HelpOpenMessage>();
        message.sr1 = Add<SpriteRenderer>();
        message.sr2 = Add<SpriteRenderer>();
        message.tm = Add<TextMesh>();
        var level = new GameObject();
        sheet = level.AddComponent<TextSheet>().text = level.AddComponent<TextMesh>();
        // Set after AddComponent, so after LevelBuilder's Awake but before its Start, which the
        // Frame(0) below runs.
        level.AddComponent<LevelBuilder>().curLevel = 1;
        foreach (ButtonTypes type in Enum.GetValues(typeof(ButtonTypes)))
        {
            var button = Add<ButtonClick>();
            button.type = type;
            buttons[type.ToString()] = button.gameObject;
        }
        // A zero-length frame: runs Start on every component added above without moving Time.time.
        PlayerLoop.Frame(0);
    }

    public static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    public void Input(string line)
    {
        // A line naming no button is raised as an event with a null argument.
        if (buttons.TryGetValue(line, out var button)) button.SendMessage("OnMouseUpAsButton");
        else EventManager.SetEvent(line);
    }

    public static void Run(float seconds)
    {
        // Fixed 0.02 s frames; with float accumulation the count is about seconds/0.02, and
        // Run(0.02f) gives exactly one frame.
        for (float t = 0; t < seconds; t += 0.02f) PlayerLoop.Frame(0.02f);
    }

    static void Main()
    {
        var host = new Host();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            host.Input(line);
            Run(5);
            Console.WriteLine($"camera {Camera.main.transform.position.x} level {LevelBuilder.instance.curLevel} \"{host.sheet.text}\" " +
                $"black {host.switchScene.blackCurtain.color.a} white {host.openButton.whiteCurtaine.color.a} help {host.message.sr1.color.a}");
        }
    }
}
