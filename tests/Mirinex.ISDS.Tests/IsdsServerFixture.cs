using System.Net;
using System.Net.Sockets;
using System.Text;
using IsdsServer;
using Microsoft.AspNetCore.Builder;
using Mirinex.ISDS;
using Xunit;

namespace Mirinex.ISDS.Tests;

/// <summary>Starts the stand-in ISDS server in the test process; setup.sh must have run.</summary>
public sealed class IsdsServerFixture : IAsyncLifetime
{
    private WebApplication? server;

    /// <summary>
    /// Both clients live as long as the fixture, so every test in the collection shares them and
    /// the server's in-memory messages.
    /// </summary>
    public SimpleClient Alice { get; } = new("alice", "alice-secret", IsdsEnvironment.Test);
    public SimpleClient Bob { get; } = new("bob", "bob-secret", IsdsEnvironment.Test);
    public const string AliceBox = "abc1234";
    public const string BobBox = "xyz9876";

    public async Task InitializeAsync()
    {
        server = IsdsHost.Build([]);
        await server.StartAsync();
    }

    public async Task DisposeAsync()
    {
        // server is still null if InitializeAsync never assigned it.
        if (server != null)
            await server.DisposeAsync();
    }
}

/// <summary>
/// Test classes marked [Collection("isds")] share this one fixture instance, and xUnit runs their
/// tests one after another rather than in parallel.
/// </summary>
[CollectionDefinition("isds")]
public sealed class IsdsCollection : ICollectionFixture<IsdsServerFixture>;

/// <summary>An HTTP CONNECT proxy on loopback that tunnels to the asked host and notes each one.</summary>
public sealed class TunnelProxy : IDisposable
{
    /// <summary>
    /// Port 0 lets the system pick a free loopback port, and Address reads that port back after
    /// Start.
    /// </summary>
    private readonly TcpListener listener = new(IPAddress.Loopback, 0);
    public List<string> Targets { get; } = [];
    public Uri Address => new($"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}");

    public TunnelProxy()
    {
        listener.Start();
        // The accept loop runs unobserved and ends only when the pending accept throws
        // ObjectDisposedException.
        _ = AcceptAsync();
    }

    private async Task AcceptAsync()
    {
        while (true)
        {
            TcpClient client;
            try { client = await listener.AcceptTcpClientAsync(); }
            catch (ObjectDisposedException) { return; }
            _ = TunnelAsync(client);
        }
    }

    private async Task TunnelAsync(TcpClient client)
    {
        using var _ = client;
        var stream = client.GetStream();
        var header = new StringBuilder();
        // Reading one byte at a time means nothing past the blank line that ends the CONNECT
        // header is taken from the client's stream.
        while (!header.ToString().EndsWith("\r\n\r\n"))
            header.Append((char)stream.ReadByte());
        // For "CONNECT ws1.czebox.cz:443 HTTP/1.1" the second word is "ws1.czebox.cz:443", which
        // is split below into host and port 443.
        var target = header.ToString().Split(' ')[1];
        // Several tunnels can run at once, so additions to the shared list are locked.
        lock (Targets) Targets.Add(target);
        using var upstream = new TcpClient();
        await upstream.ConnectAsync(target.Split(':')[0], int.Parse(target.Split(':')[1]));
        await stream.WriteAsync("HTTP/1.1 200 Connection established\r\n\r\n"u8.ToArray());
        var remote = upstream.GetStream();
        // WhenAny returns as soon as either direction finishes copying, and the using declarations
        // then close both connections.
        await Task.WhenAny(stream.CopyToAsync(remote), remote.CopyToAsync(stream));
    }

    public void Dispose() => listener.Stop();
}
