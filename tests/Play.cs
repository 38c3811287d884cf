using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from fresh statics and prefs, loads a level with the example's own scenes and
/// feeds it the example's commands. The console, where sounds and ad requests show, is kept.
/// </summary>
public abstract class Play : IDisposable
{
    readonly StringWriter console = new StringWriter();
    readonly TextWriter stdout = Console.Out;

    protected Play()
    {
        Host.Reset();
        Game_Manager.index = 100000000;
        Game_Manager.score = 0;
        Game_Manager.PlayAeroControll = 0;
        Menu_Manager.AeroControll = 0;
        checkPointCollectionScript.checkpointcount = 1;
        rayCast.isWater = false;
        Aircraft_Handle.position = Vector2.zero;
        Console.SetOut(console);
    }

    public void Dispose()
    {
        Console.SetOut(stdout);
    }

    protected string Output { get { return console.ToString(); } }
    protected static Game_Manager Game { get { return Game_Manager.instance; } }
    protected static HeliController Heli { get { return Game.player.GetComponent<HeliController>(); } }
    protected static Vector3 Position { get { return Game.player.transform.position; } }

    protected static void Start(int level, params string[] input)
    {
        Scenes.Start(level, 0);
        Do(input);
    }

    protected static void Do(params string[] input)
    {
        foreach (string line in input)
            Program.Run(line);
    }
}
