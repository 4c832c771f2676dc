/*
 * Resets the engine and the message hub, then points GAME_DATA at a new temporary folder, so each
 * test's saves start out empty. Find only forwards to GameObject.Find.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the player afresh, with its own save folder.
public static class Fresh
{
    public static string Save(string dir = null)
    {
        Engine.Reset();
        MessageHub.ClearAll();
        // A folder that is passed in is reused. This lets a test reopen a scene on the saves it
        // made earlier.
        dir = dir ?? Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("GAME_DATA", dir);
        return dir;
    }

    public static GameObject Find(string path) => GameObject.Find(path);
}
