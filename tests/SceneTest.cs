using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time, each loading its scene first.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected readonly StringWriter output = new StringWriter();

    protected SceneTest(params string[] lines)
    {
        Console.SetOut(output);
        Play(lines);
    }

    // Typed lines, as a user types them into the example.
    protected static void Play(params string[] lines)
    {
        foreach (string line in lines)
        {
            Example.Type(line);
        }
    }

    // GameObject.Find finds active objects only.
    protected static bool Active(string name)
    {
        return GameObject.Find(name) != null;
    }
}
