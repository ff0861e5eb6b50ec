using UnityEngine;
using Xunit;

// The engine stand-in keeps static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The example's scene, driven by the player's action lines.</summary>
public abstract class Play
{
    protected readonly Commands Game = new Commands();

    /// <summary>Runs actions that show nothing; any reply means the line was not carried out.</summary>
    protected void Do(params string[] lines)
    {
        foreach (string line in lines) Assert.Equal("", Game.Run(line));
    }

    /// <summary>The level pauses the game on its first frame until its objective panel's button.</summary>
    protected void StartRun() => Do("frames 1", "send Level StartGame");

    protected GameObject O(string name) => Game.Scene.Objects[name];
    protected bool On(string name) => O(name).activeSelf;
    protected Vector3 Angles(string name) => O(name).transform.localEulerAngles;
}
