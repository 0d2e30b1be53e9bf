using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

// The client keeps its state in singletons and one scene, as in Unity: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestSetup
{
    // Each run gets a fresh data folder (PlayerPrefs, saved accounts) and the shipped config data.
    [ModuleInitializer]
    internal static void Init()
    {
        Environment.SetEnvironmentVariable("POKER_DATA_DIR", Path.Combine(Path.GetTempPath(), "poker-tests-" + Guid.NewGuid().ToString("N")));
        Environment.SetEnvironmentVariable("POKER_STREAMING_ASSETS", Path.Combine(RepoRoot(), "002_AutoUpdateRes", "StreamingAssets"));
    }

    internal static string RepoRoot([CallerFilePath] string file = "")
    {
        return Path.GetDirectoryName(Path.GetDirectoryName(file));
    }
}
