// The start: builds the scene the game's start needs, as the Unity scene would hold it, runs
// frames until the first screen is open, then takes commands from standard input:
//   wait N      run N frames
//   click NAME  click the named object (its UIEventListener's onClick), then run a frame
//   key NAME    hold a key (a KeyCode name, e.g. Escape) down for one frame
// It prints what the game logs and each screen that opens or closes. At the end of input the
// game quits, which writes the saved data.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

static class Program
{
    static int Main()
    {
        Console.WriteLine("Saved data: " + PlayerPrefs.FilePath
            + (GameDataSave.ReadIsFirstTimeStartGame() ? " (empty: first start)" : " (found)"));
        UI_Manage manage = GameScene.Build();
        HashSet<string> showing = Showing();
        GameScene.Activate();
        for (int frame = 0; frame < 500 && !manage.uiMainMenuCreator.IsShowing(); frame++)
        {
            Engine.RunFrame();
        }
        Report(ref showing);
        Console.WriteLine("Ready: wait N | click NAME | key NAME");

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2);
            switch (words[0])
            {
                case "wait":
                    for (int i = int.Parse(words[1]); i > 0; i--)
                    {
                        Engine.RunFrame();
                    }
                    break;
                case "click":
                    Click(words[1]);
                    Engine.RunFrame();
                    break;
                case "key":
                    Input.keysDown.Add((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
                    Engine.RunFrame();
                    break;
                case "":
                    continue;
                default:
                    Console.WriteLine("Unknown command: " + line);
                    continue;
            }
            Report(ref showing);
        }
        Application.Quit();
        Console.WriteLine("Saved to " + PlayerPrefs.FilePath);
        return 0;
    }

    static void Click(string name)
    {
        GameObject go = GameObject.Find(name);
        UIEventListener listener = go == null ? null : go.GetComponent<UIEventListener>();
        UIButton button = go == null ? null : go.GetComponent<UIButton>();
        if (listener == null || listener.onClick == null)
        {
            Console.WriteLine("Nothing to click named " + name);
        }
        else if (button != null && !button.isEnabled)
        {
            Console.WriteLine(name + " is disabled");
        }
        else
        {
            listener.onClick(go);
        }
    }

    static HashSet<string> Showing()
    {
        return new HashSet<string>(GameScene.scene.Where(r => r.activeInHierarchy)
            .SelectMany(r => r.GetComponentsInChildren<Component>()).OfType<UIBase>()
            .Where(s => s.IsShowing()).Select(s => ((Component)s).name));
    }

    static void Report(ref HashSet<string> showing)
    {
        HashSet<string> now = Showing();
        foreach (string name in now.Except(showing))
        {
            Console.WriteLine("> opened " + name);
        }
        foreach (string name in showing.Except(now))
        {
            Console.WriteLine("> closed " + name);
        }
        showing = now;
    }
}
