using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Xunit;

namespace EncoSight.Tests;

/// <summary>Tests that start simulators or open ports run one at a time, with no other test beside them.</summary>
[CollectionDefinition("Simulator", DisableParallelization = true)]
public class SimulatorCollection { }

/// <summary>
/// The simulated interface (stubs/device/simulator.py) for one test: started with the given
/// command-line options (quote values with spaces), ready once its port link exists. Stop or
/// Dispose ends it, which unplugs the interface. Use it only in the "Simulator" collection.
/// </summary>
public sealed class Simulator : IDisposable
{
    readonly Process process;

    /// <summary>The port link, e.g. /dev/ttyUSB0.</summary>
    public string Port { get; }

    public Simulator(string options = "")
    {
        string script = Path.Combine(FindRoot(), "stubs", "device", "simulator.py");
        process = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" {options}")
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
        });
        var line = process.StandardOutput.ReadLineAsync();
        if (!line.Wait(10000) || line.Result == null || !File.Exists(line.Result))
        {
            Stop();
            throw new InvalidOperationException($"simulator {options} did not start");
        }
        Port = line.Result;
    }

    /// <summary>Unplugs the interface: the simulator removes its link and closes the port.</summary>
    public void Stop()
    {
        if (process.HasExited)
            return;
        kill(process.Id, 15); // SIGTERM lets it remove its link; Process.Kill would not
        if (!process.WaitForExit(5000))
            process.Kill();
        process.WaitForExit();
    }

    public void Dispose()
    {
        Stop();
        process.Dispose();
    }

    [DllImport("libc")]
    static extern int kill(int pid, int signal);

    /// <summary>The checkout holding stubs/device, found above the test binaries or this source file.</summary>
    static string FindRoot([CallerFilePath] string source = "")
    {
        foreach (var start in new[] { AppDomain.CurrentDomain.BaseDirectory, Path.GetDirectoryName(source) })
            for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                if (File.Exists(Path.Combine(dir.FullName, "stubs", "device", "simulator.py")))
                    return dir.FullName;
        throw new FileNotFoundException("stubs/device/simulator.py not found");
    }
}
