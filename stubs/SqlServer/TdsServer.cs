// Stand-in for SQL Server, written for this project's tests and local runs (not a product component).
// Listener, TDS packets, PRELOGIN with TLS carried in TDS packets, LOGIN7 and request dispatch.
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace SqlServer.StandIn;

/// <summary>A TDS 7.4 server on 127.0.0.1 that runs the SQL it receives against SQLite files in a data folder.</summary>
public sealed class TdsServer : IDisposable
{
    readonly int _port;
    readonly CancellationTokenSource _cts = new();
    readonly ConcurrentDictionary<TcpClient, byte> _clients = new();
    TcpListener? _listener;
    int _nextSpid = 51;

    internal string DataFolder { get; }
    internal string User { get; }
    internal string Password { get; }
    internal X509Certificate2? Certificate { get; private set; }

    /// <summary>The bound port after Start.</summary>
    public int Port { get; private set; }

    public TdsServer(int port, string dataFolder, string user, string password)
    {
        _port = port; DataFolder = Path.GetFullPath(dataFolder); User = user; Password = password;
    }

    /// <summary>Binds 127.0.0.1 (port 0 = a free port) and accepts connections, each on its own task.</summary>
    public void Start()
    {
        Directory.CreateDirectory(DataFolder);
        Certificate = MakeCertificate();
        _listener = new TcpListener(IPAddress.Loopback, _port);
        _listener.Start();
        Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
        _ = Task.Run(AcceptLoop);
    }

    async Task AcceptLoop()
    {
        while (!_cts.IsCancellationRequested)
        {
            TcpClient client;
            try { client = await _listener!.AcceptTcpClientAsync(_cts.Token); }
            catch { break; }
            client.NoDelay = true;
            _clients[client] = 0;
            int spid = Interlocked.Increment(ref _nextSpid);
            _ = Task.Factory.StartNew(() =>
            {
                try { new TdsSession(this, client, spid).Run(); }
                finally { _clients.TryRemove(client, out _); client.Dispose(); }
            }, TaskCreationOptions.LongRunning);
        }
    }

    static X509Certificate2 MakeCertificate()
    {
        using var rsa = RSA.Create(2048);
        var req = new CertificateRequest("CN=localhost", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        req.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension([new Oid("1.3.6.1.5.5.7.3.1")], false));
        using var cert = req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
        return X509CertificateLoader.LoadPkcs12(cert.Export(X509ContentType.Pkcs12), null);
    }

    /// <summary>Stops listening and closes open connections.</summary>
    public void Dispose()
    {
        _cts.Cancel();
        try { _listener?.Stop(); } catch { }
        foreach (var c in _clients.Keys) try { c.Dispose(); } catch { }
    }
}

/// <summary>During the TLS handshake, wraps/unwraps TLS records in TDS PRELOGIN packets; afterwards passes bytes through.</summary>
sealed class TdsTlsAdapter(Stream inner) : Stream
{
    public bool Handshaking = true;
    int _left;

    public override int Read(byte[] buffer, int offset, int count)
    {
        if (!Handshaking || count == 0) return inner.Read(buffer, offset, count);
        while (_left == 0)
        {
            var h = new byte[8];
            inner.ReadExactly(h);
            _left = BinaryPrimitives.ReadUInt16BigEndian(h.AsSpan(2)) - 8;
        }
        int n = inner.Read(buffer, offset, Math.Min(count, _left));
        if (n == 0) throw new EndOfStreamException();
        _left -= n;
        return n;
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        if (!Handshaking) { inner.Write(buffer, offset, count); return; }
        while (count > 0)
        {
            int n = Math.Min(count, 4088);
            var p = new byte[n + 8];
            p[0] = 0x12; p[1] = 1; BinaryPrimitives.WriteUInt16BigEndian(p.AsSpan(2), (ushort)(n + 8));
            Buffer.BlockCopy(buffer, offset, p, 8, n);
            inner.Write(p);
            offset += n; count -= n;
        }
    }

    public override void Flush() => inner.Flush();
    public override bool CanRead => true;
    public override bool CanWrite => true;
    public override bool CanSeek => false;
    public override long Length => throw new NotSupportedException();
    public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
    public override void SetLength(long value) => throw new NotSupportedException();
}

/// <summary>One client connection: packets, login and the request loop.</summary>
sealed class TdsSession(TdsServer server, TcpClient client, int spid)
{
    Stream _io = client.GetStream();
    int _packetSize = 4096;
    byte _packetId;
    Engine? _engine;
    long _tranId;

    public void Run()
    {
        try
        {
            var (type, _, data) = ReadMessage();
            if (type != 0x12) return;
            Prelogin(data);
            (type, _, data) = ReadMessage();
            var login = new ByteBuf();
            bool ok = type == 0x10 && Login(data, login);
            Send(login);
            if (!ok) return;
            // After login the next request is read while the current one runs, so that an ATTENTION can interrupt it.
            var pending = Task.Run(ReadMessage);
            while (true)
            {
                (type, var status, data) = pending.GetAwaiter().GetResult();
                pending = Task.Run(ReadMessage);
                var outp = new ByteBuf();
                if (type == 0x06) { Tds.Done(outp, Tds.TokDone, Tds.DoneAttn, 0, 0); Send(outp); continue; }
                int attention = 0;
                var engine = _engine!;
                pending.ContinueWith(t =>
                {
                    if (t.IsCompletedSuccessfully && t.Result.Type == 0x06) { Volatile.Write(ref attention, 1); engine.Interrupt(); }
                }, TaskContinuationOptions.ExecuteSynchronously);
                if ((status & 0x18) != 0) { _engine!.Reset(); Tds.EnvChangeBytes(outp, 18, [], []); }
                switch (type)
                {
                    case 0x01: _engine!.ExecuteBatch(Encoding.Unicode.GetString(data, SkipHeaders(data), data.Length - SkipHeaders(data)), outp); break;
                    case 0x03: Rpc(data, outp); break;
                    case 0x0E: Transaction(data, outp); break;
                    default: Tds.Message(outp, true, 50000, 1, 16, $"Unsupported TDS packet type {type}."); Tds.Done(outp, Tds.TokDone, Tds.DoneError, 0, 0); break;
                }
                if (Volatile.Read(ref attention) == 1)
                {
                    outp = new ByteBuf();
                    Tds.Done(outp, Tds.TokDone, Tds.DoneAttn, 0, 0);
                    pending = Task.Run(ReadMessage);
                }
                Send(outp);
            }
        }
        catch (Exception e)
        {
            if (Environment.GetEnvironmentVariable("SQLSTANDIN_TRACE") == "1" || e is not (IOException or EndOfStreamException or ObjectDisposedException or SocketException))
                Console.Error.WriteLine($"[sql stand-in] connection {spid} closed: {e}");
        }
        finally { _engine?.Dispose(); }
    }

    (byte Type, byte Status, byte[] Data) ReadMessage()
    {
        var ms = new MemoryStream();
        var h = new byte[8];
        byte type = 0, status = 0;
        bool first = true;
        while (true)
        {
            _io.ReadExactly(h);
            if (first) { type = h[0]; status = h[1]; first = false; }
            int len = BinaryPrimitives.ReadUInt16BigEndian(h.AsSpan(2)) - 8;
            var payload = new byte[len];
            _io.ReadExactly(payload);
            ms.Write(payload);
            if ((h[1] & 1) != 0) return (type, status, ms.ToArray());
        }
    }

    void Send(ByteBuf buf, byte type = 4)
    {
        var data = buf.ToArray();
        int max = _packetSize - 8, off = 0;
        var ms = new MemoryStream();
        do
        {
            int n = Math.Min(max, data.Length - off);
            var h = new byte[8];
            h[0] = type; h[1] = (byte)(off + n >= data.Length ? 1 : 0);
            BinaryPrimitives.WriteUInt16BigEndian(h.AsSpan(2), (ushort)(n + 8));
            BinaryPrimitives.WriteUInt16BigEndian(h.AsSpan(4), (ushort)spid);
            h[6] = ++_packetId;
            ms.Write(h); ms.Write(data, off, n);
            off += n;
        } while (off < data.Length);
        _io.Write(ms.GetBuffer(), 0, (int)ms.Length);
        _io.Flush();
    }

    static int SkipHeaders(byte[] d) => d.Length >= 4 ? BinaryPrimitives.ReadInt32LittleEndian(d) is var n && n >= 4 && n <= d.Length ? n : 0 : 0;

    void Prelogin(byte[] d)
    {
        byte clientEnc = 2;
        for (int i = 0; i < d.Length && d[i] != 0xFF; i += 5)
            if (d[i] == 1) clientEnc = d[BinaryPrimitives.ReadUInt16BigEndian(d.AsSpan(i + 1))];
        // A client that asks for encryption off or not supported gets NOT_SUP back, and LOGIN7
        // then travels unencrypted, whereas SQL Server with a certificate answers OFF and still
        // encrypts the login packet.
        bool tls = clientEnc is 1 or 3;
        var opts = new (byte Token, byte[] Data)[] { (0, [16, 0, 0x10, 0x27, 0, 0]), (1, [(byte)(tls ? 1 : 2)]), (2, [0]), (4, [0]) };
        var b = new ByteBuf();
        int off = opts.Length * 5 + 1;
        foreach (var (tok, data) in opts)
        {
            b.U8(tok); b.U8(off >> 8); b.U8(off); b.U8(0); b.U8(data.Length); off += data.Length;
        }
        b.U8(0xFF);
        foreach (var (_, data) in opts) b.Bytes(data);
        Send(b);
        if (!tls) return;
        var adapter = new TdsTlsAdapter(_io);
        var ssl = new SslStream(adapter, false);
        ssl.AuthenticateAsServer(new SslServerAuthenticationOptions
        {
            ServerCertificate = server.Certificate,
            EnabledSslProtocols = SslProtocols.Tls12,
            ClientCertificateRequired = false,
            CertificateRevocationCheckMode = X509RevocationMode.NoCheck,
        });
        adapter.Handshaking = false;
        _io = ssl;
    }

    bool Login(byte[] d, ByteBuf outp)
    {
        string Str(int at)
        {
            int off = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at)), len = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(at + 2));
            return Encoding.Unicode.GetString(d, off, len * 2);
        }
        int reqSize = BinaryPrimitives.ReadInt32LittleEndian(d.AsSpan(8));
        string user = Str(40), db = Str(68);
        int pOff = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(44)), pLen = BinaryPrimitives.ReadUInt16LittleEndian(d.AsSpan(46));
        var pw = new byte[pLen * 2];
        for (int i = 0; i < pw.Length; i++) { int x = d[pOff + i] ^ 0xA5; pw[i] = (byte)((x << 4 | x >> 4) & 0xFF); }
        // Only the single user and password given to the constructor can log in, with the user
        // name compared ignoring case and the password compared exactly, instead of SQL Server's
        // own logins.
        if (!string.Equals(user, server.User, StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(pw) != server.Password)
        {
            Tds.Message(outp, true, 18456, 1, 14, $"Login failed for user '{user}'.");
            Tds.Done(outp, Tds.TokDone, Tds.DoneError, 0, 0);
            return false;
        }
        if (string.IsNullOrEmpty(db)) db = "master";
        try { _engine = new Engine(server.DataFolder, db, spid); }
        catch (SqlError e)
        {
            Tds.Message(outp, true, e.Number, 1, 11, e.Message);
            Tds.Done(outp, Tds.TokDone, Tds.DoneError, 0, 0);
            return false;
        }
        _packetSize = reqSize is >= 512 and <= 32767 ? reqSize : 4096;
        Tds.EnvChange(outp, 1, _engine.Database, "master");
        Tds.Message(outp, false, 5701, 2, 0, $"Changed database context to '{_engine.Database}'.");
        Tds.EnvChangeBytes(outp, 7, Tds.Collation, []);
        Tds.EnvChange(outp, 4, _packetSize.ToString(), "4096");
        Tds.LoginAck(outp);
        Tds.Done(outp, Tds.TokDone, 0, 0, 0);
        return true;
    }

    void Rpc(byte[] d, ByteBuf outp)
    {
        var r = new TdsReader(d, SkipHeaders(d));
        while (r.More)
        {
            int nameLen = r.U16();
            string name = nameLen == 0xFFFF ? r.U16() switch
            {
                10 => "sp_executesql", 11 => "sp_prepare", 12 => "sp_execute", 13 => "sp_prepexec", 15 => "sp_unprepare", var id => "proc#" + id,
            } : r.Ucs2(nameLen);
            r.U16();
            var ps = new List<RpcParam>();
            while (r.More && r.Peek is not (0xFF or 0x80 or 0xFE))
            {
                string pname = r.BVarChar();
                byte status = r.U8();
                var type = r.TypeInfo(out bool fixedLen);
                ps.Add(new RpcParam(pname, (status & 1) != 0, type, r.Value(type, fixedLen)));
            }
            if (r.More) r.U8();
            _engine!.ExecuteRpc(name, ps, outp, !r.More);
        }
    }

    void Transaction(byte[] d, ByteBuf outp)
    {
        var r = new TdsReader(d, SkipHeaders(d));
        int req = r.U16();
        var id = BitConverter.GetBytes(_tranId);
        try
        {
            switch (req)
            {
                case 5:
                    _engine!.RunPlain("BEGIN");
                    id = BitConverter.GetBytes(++_tranId);
                    Tds.EnvChangeBytes(outp, 8, id, []);
                    break;
                case 7: case 8:
                    _engine!.RunPlain(req == 7 ? "COMMIT" : "ROLLBACK");
                    Tds.EnvChangeBytes(outp, req == 7 ? 9 : 10, [], id);
                    break;
            }
            // Transaction manager requests other than begin, commit and rollback, such as a save
            // point, get a plain DONE and change nothing, where SQL Server acts on them.
            Tds.Done(outp, Tds.TokDone, 0, 0, 0);
        }
        catch (SqlError e)
        {
            Tds.Message(outp, true, e.Number, e.State, e.Severity, e.Message);
            Tds.Done(outp, Tds.TokDone, Tds.DoneError, 0, 0);
        }
    }
}

/// <summary>One RPC parameter as the client sent it.</summary>
public sealed record RpcParam(string Name, bool Output, SqlType Type, object? Value);
