using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Xunit;
using Xunit.Abstractions;

// The client keeps its state in singletons and one scene, as in Unity: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
// The jobs run the whole program (server stand-in and player), after the tests of its parts.
[assembly: TestCollectionOrderer("JobsLast", "Tests")]

public class JobsLast : ITestCollectionOrderer
{
    public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
    {
        return collections.OrderBy(c => c.DisplayName.Contains("JobTests") ? 1 : 0).ThenBy(c => c.DisplayName);
    }
}

static class TestSetup
{
    // Each run gets a fresh data folder (PlayerPrefs, saved accounts) and the shipped config data.
    [ModuleInitializer]
    internal static void Init()
    {
        Environment.SetEnvironmentVariable("POKER_DATA_DIR", Path.Combine(Path.GetTempPath(), "poker-tests-" + Guid.NewGuid().ToString("N")));
        Environment.SetEnvironmentVariable("POKER_STREAMING_ASSETS", Path.Combine(RepoRoot(), "AutoUpdateRes", "StreamingAssets"));
        Environment.SetEnvironmentVariable("POKER_SERVER_PORT", FreePort().ToString());
        Environment.SetEnvironmentVariable("POKER_WEB_PORT", FreePort().ToString());
        Environment.SetEnvironmentVariable("GAMESERVER_CONFIG", Path.Combine(RepoRoot(), "AutoUpdateRes", "StreamingAssets", "Config_Csv.unity3d"));
    }

    static int FreePort()
    {
        System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        l.Start();
        int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    internal static string RepoRoot([CallerFilePath] string file = "")
    {
        return Path.GetDirectoryName(Path.GetDirectoryName(file));
    }
}
