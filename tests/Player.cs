using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the tests that play the game through the start scene, as example/ builds it: each test
/// starts as a new player, with empty PlayerPrefs and the statics a fresh program would have.
/// </summary>
public abstract class Player
{
    protected static readonly string[] IntoLevel1 = { "tap OnPlay", "wait 1", "tap OnStageSelect1", "tap Level1", "wait 6" };
    StringWriter output = new StringWriter();
    bool started;

    protected Player()
    {
        Console.SetOut(output);
        NewPlayer();
    }

    protected void NewPlayer()
    {
        PlayerPrefs.DeleteAll();
        BikeController.score = 0;
        BikeController.coinsCollected = 0;
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        started = false;
    }

    /// <summary>Starts the program if it is not running yet, runs the commands and returns what it printed.</summary>
    protected string Play(params string[] commands)
    {
        if (!started) Host.Start();
        started = true;
        foreach (string command in commands)
        {
            Host.Do(command);
        }
        string printed = output.ToString();
        output.GetStringBuilder().Clear();
        return printed;
    }

    protected static UIManager UI { get { return UIManager.instance; } }
    protected static GameObject Find(string name) { return Engine.objects.First(o => o.name == name); }
    protected static bool Shown(Component widget) { return widget.gameObject.activeInHierarchy; }
}
