// Base of the host tests: PlayerPrefs in a temporary file, the host's output and logged exceptions captured.
using System;
using System.IO;
using UnityEngine;

public abstract class HostTest : IDisposable {
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;
    readonly TextWriter errors = Console.Error;
    readonly string prefs = Path.GetTempFileName();

    protected HostTest() {
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", prefs);
        PlayerPrefs.DeleteAll();
        Console.SetOut(output);
        Console.SetError(output);   // exceptions that the engine logs
    }

    // Host.Start(); returns what the launch printed.
    protected string Start() {
        int from = output.GetStringBuilder().Length;
        Host.Start();
        return output.ToString().Substring(from);
    }

    // Runs host commands and returns what they printed.
    protected string Run(params string[] lines) {
        int from = output.GetStringBuilder().Length;
        foreach (string line in lines) Host.Execute(line);
        return output.ToString().Substring(from);
    }

    public void Dispose() {
        Console.SetOut(console);
        Console.SetError(errors);
        File.Delete(prefs);
    }
}
