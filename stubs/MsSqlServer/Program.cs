// Stand-in for Microsoft SQL Server (not the real product): listens on 127.0.0.1 and answers the TDS
// requests that MsSqlToMySql sends through Mono's System.Data.SqlClient, from databases kept as SQLite files.
//
// Settings (command line): --port 1433  --data <folder>  --login <name>  --password <password>  --script <file.sql>
// The script is run at start, in batches separated by GO lines.
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace MsSqlServer;

public static class Program
{
    static Engine engine;
    static string login, password;
    static readonly string ServerName = Environment.MachineName;

    public static int Main(string[] args)
    {
        var settings = new Dictionary<string, string>();
        for (int i = 0; i + 1 < args.Length; i += 2) settings[args[i].TrimStart('-')] = args[i + 1];
        int port = int.Parse(settings.GetValueOrDefault("port", "1433"));
        login = settings.GetValueOrDefault("login", "sa");
        password = settings.GetValueOrDefault("password", "");
        engine = new Engine(settings.GetValueOrDefault("data", "data"));

        if (settings.TryGetValue("script", out var script))
        {
            using var session = new Session(engine, "master");
            foreach (var batch in Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                if (string.IsNullOrWhiteSpace(batch)) continue;
                try { session.Execute(batch, null, new List<Output>()); }
                catch (SqlError e) { Console.Error.WriteLine($"{script}: error {e.Number}: {e.Message}"); return 1; }
            }
        }

        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        Session session = null;
        string loginDatabase = null;
        try
        {
            using var stream = client.GetStream();
            TdsMessage message;
            while ((message = TdsFraming.Read(stream)) != null)
            {
                var w = new TdsWriter();
                switch (message.Type)
                {
                    case 0x12:
                        TdsFraming.Write(stream, 0x04, PreLoginAnswer());
                        continue;
                    case 0x10:
                        lock (engine.Lock) session = Login(message.Data, w, out loginDatabase);
                        TdsFraming.Write(stream, 0x04, w.ToArray());
                        if (session == null) return;
                        continue;
                    case 0x06:
                        w.Done(0xFD, 0x20, 0);
                        TdsFraming.Write(stream, 0x04, w.ToArray());
                        continue;
                    case 0x01:
                    case 0x03:
                        if (session == null) return;
                        lock (engine.Lock)
                        {
                            if ((message.Status & 0x08) != 0) session.Reset(loginDatabase);
                            if (message.Type == 0x01) Batch(session, message.Data, w);
                            else Rpc(session, message.Data, w);
                        }
                        TdsFraming.Write(stream, 0x04, w.ToArray());
                        continue;
                    // Any other message type, such as a transaction-manager or SSPI request, ends
                    // the connection here, whereas SQL Server answers those messages.
                    default:
                        return;
                }
            }
        }
        catch (IOException) { }
        finally
        {
            lock (engine.Lock) session?.Dispose();
            client.Dispose();
        }
    }

    static byte[] PreLoginAnswer()
    {
        // VERSION, ENCRYPTION (2: not supported), INSTOPT, THREADID, MARS; then their data
        byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
        var header = new MemoryStream();
        var data = new MemoryStream();
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            header.WriteByte((byte)i);
            header.WriteByte((byte)((offset + data.Length) >> 8)); header.WriteByte((byte)(offset + data.Length));
            header.WriteByte((byte)(options[i].Length >> 8)); header.WriteByte((byte)options[i].Length);
            data.Write(options[i]);
        }
        header.WriteByte(0xFF);
        header.Write(data.ToArray());
        return header.ToArray();
    }

    static string LoginField(byte[] data, int at, bool password = false)
    {
        int offset = data[at] | (data[at + 1] << 8), length = data[at + 2] | (data[at + 3] << 8);
        var raw = new byte[length * 2];
        Array.Copy(data, offset, raw, 0, raw.Length);
        if (password)
            for (int i = 0; i < raw.Length; i++) { int b = raw[i] ^ 0xA5; raw[i] = (byte)(((b & 0x0F) << 4) | (b >> 4)); }
        return Encoding.Unicode.GetString(raw);
    }

    static Session Login(byte[] data, TdsWriter w, out string database)
    {
        string user = LoginField(data, 40), pass = LoginField(data, 44, true);
        database = LoginField(data, 68);
        if (database == "") database = "master";
        bool integrated = (data[25] & 0x80) != 0;
        if (integrated)
        {
            // Windows sign-in: the SPNEGO token in the login, checked against the keytab named by KRB5_KTNAME
            int offset = data[78] | (data[79] << 8), length = data[80] | (data[81] << 8);
            if (length == 0xFFFF) length = BitConverter.ToInt32(data, 90);
            using var negotiate = new NegotiateAuthentication(new NegotiateAuthenticationServerOptions { Package = "Negotiate" });
            byte[] reply = negotiate.GetOutgoingBlob(new ReadOnlySpan<byte>(data, offset, length), out var status);
            // Only a one-step Windows sign-in is accepted: a ContinueNeeded status is refused
            // here, whereas SQL Server carries the exchange on through further SSPI messages.
            if (status != NegotiateAuthenticationStatusCode.Completed)
            {
                Console.Error.WriteLine($"Windows sign-in refused: {status}");
                w.Error(18452, 1, 14, "Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication.", ServerName);
                w.Done(0xFD, 0x02, 0);
                return null;
            }
            Console.WriteLine($"Windows sign-in: {negotiate.RemoteIdentity.Name}");
            if (reply != null) w.SspiToken(reply);
            return Open(database, w);
        }
        if (!user.Equals(login, StringComparison.OrdinalIgnoreCase) || pass != password)
        {
            w.Error(18456, 1, 14, $"Login failed for user '{user}'.", ServerName);
            w.Done(0xFD, 0x02, 0);
            return null;
        }
        return Open(database, w);
    }

    static Session Open(string database, TdsWriter w)
    {
        if (engine.Exists(database) == null)
        {
            w.Error(4060, 1, 11, $"Cannot open database \"{database}\" requested by the login. The login failed.", ServerName);
            w.Done(0xFD, 0x02, 0);
            return null;
        }
        var session = new Session(engine, database);
        w.EnvChange(1, session.Database, "master");
        w.CollationChange();
        w.LoginAck();
        // The packet size reported is always PacketSize, whatever the login asked for, whereas SQL
        // Server agrees on a size from the client's request.
        w.EnvChange(4, TdsFraming.PacketSize.ToString(), TdsFraming.PacketSize.ToString());
        w.Done(0xFD, 0, 0);
        return session;
    }

    static void Batch(Session session, byte[] data, TdsWriter w)
    {
        int headers = BitConverter.ToInt32(data, 0);
        string text = Encoding.Unicode.GetString(data, headers, data.Length - headers);
        Respond(session, text, null, w, 0xFD);
        w.Done(0xFD, 0, 0);
    }

    static void Rpc(Session session, byte[] data, TdsWriter w)
    {
        var r = new TdsReader(data, BitConverter.ToInt32(data, 0));
        int nameLength = r.UShort();
        string proc = nameLength == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "") : r.Unicode(nameLength);
        r.UShort();
        var values = new List<(string Name, object Value)>();
        bool failed = false;
        try
        {
            while (!r.AtEnd)
            {
                string name = r.Unicode(r.Byte());
                r.Byte();
                values.Add((name, r.ParameterValue()));
            }
            // Only sp_executesql with at least its statement is run, and every other procedure
            // name fails with 2812, whereas SQL Server runs any stored procedure it has.
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0)
                throw new SqlError(2812, $"Could not find stored procedure '{proc}'.");
        }
        catch (SqlError e)
        {
            w.Error(e.Number, 1, e.Severity, e.Message, ServerName);
            failed = true;
        }
        if (!failed)
        {
            var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            // The first two values are not used as arguments, so the declared parameter types are
            // ignored, unlike SQL Server, which converts each argument to its declared type.
            foreach (var v in values.Skip(2)) args[v.Name] = v.Value;
            failed = !Respond(session, Convert.ToString(values[0].Value), args, w, 0xFF);
        }
        if (!failed) w.ReturnStatus(0);
        w.Done(0xFE, failed ? 0x02 : 0, 0);
    }

    // Writes a batch's outputs; done is the token that ends each statement's output. False after an error.
    static bool Respond(Session session, string text, Dictionary<string, object> args, TdsWriter w, int done)
    {
        var outputs = new List<Output>();
        SqlError error = null;
        try { session.Execute(text, args, outputs); }
        catch (SqlError e) { error = e; }
        foreach (var o in outputs)
        {
            if (o is ResultSet rs)
            {
                w.ColMetaData(rs.Columns);
                if (rs.Browse) w.BrowseInfo(rs.Columns);
                if (!rs.FormatOnly) foreach (var row in rs.Rows) w.Row(rs.Columns, row);
                w.Done(done, rs.FormatOnly ? 0x01 : 0x11, rs.FormatOnly ? 0 : rs.Rows.Count);
            }
            else if (o is RowCount rc) w.Done(done, 0x11, rc.Count);
            else if (o is DatabaseChange dc) w.EnvChange(1, dc.New, dc.Old);
        }
        if (error == null) return true;
        w.Error(error.Number, 1, error.Severity, error.Message, ServerName);
        if (done == 0xFD) w.Done(0xFD, 0x03, 0);
        return false;
    }
}
