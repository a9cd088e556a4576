// Stand-in for SQL Server: not Microsoft's server, but a small TDS listener that speaks only the part of
// the protocol that the site's SqlClient calls use (pre-login, login, RPC calls of stored procedures).
// Each call of procedure P with @A = x runs on PostgreSQL as SELECT * FROM P(A => x); the rows go back
// as one result set. Usage: SqlServer <port> <Npgsql connection string>
using System.Net;
using System.Net.Sockets;
using System.Text;
using Npgsql;

Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
Encoding ansi = Encoding.GetEncoding(1252);
var source = NpgsqlDataSource.Create(args[1]);
// This stub listens on loopback only, while SQL Server can also accept remote clients.
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => Serve(client));
}

async Task Serve(TcpClient client)
{
    using var stream = client.GetStream();
    try
    {
        while (true)
        {
            // Pre-login, login and RPC messages are handled here. Any other message type, such as
            // a plain SQL batch, gets an error, while SQL Server would run it.
            var (type, request) = await ReadMessage(stream);
            var reply = new MemoryStream();
            var w = new BinaryWriter(reply);
            if (type == 0x12) // PRELOGIN: VERSION, ENCRYPTION = not supported
                w.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 16, 0, 0, 0, 0, 0, 2 });
            else if (type == 0x10) // LOGIN7: collation, LOGINACK (TDS 7.4), DONE
            {
                // The stub accepts any login name and password without checking them, unlike SQL
                // Server, which authenticates them.
                w.Write(new byte[] { 0xE3, 8, 0, 7, 5, 9, 4, 0xD0, 0, 0x34, 0 });
                var name = Encoding.Unicode.GetBytes("SqlServer");
                w.Write((byte)0xAD); w.Write((short)(10 + name.Length));
                w.Write(new byte[] { 1, 0x74, 0, 0, 4, 9 }); w.Write(name); w.Write(new byte[] { 16, 0, 0, 0 });
                Done(w, 0xFD, 0);
            }
            else if (type == 0x03)
                try { await Call(request, w); }
                catch (Exception e) when (e is PostgresException or NotSupportedException)
                {
                    reply.SetLength(0); // the call's error, not its partial reply
                    Error(w, e is PostgresException p ? p.MessageText : e.Message);
                }
            else
                Error(w, "Only stored procedure calls are supported");
            await WriteMessage(stream, reply.ToArray());
        }
    }
    catch (EndOfStreamException) { }
    catch (IOException) { }
    client.Dispose();
}

async Task Call(byte[] request, BinaryWriter w)
{
    var r = new BinaryReader(new MemoryStream(request));
    r.ReadBytes(r.ReadInt32() - 4); // ALL_HEADERS
    string procedure = Encoding.Unicode.GetString(r.ReadBytes(r.ReadUInt16() * 2));
    r.ReadUInt16(); // option flags
    var names = new List<string>();
    await using var cmd = source.CreateCommand();
    while (r.BaseStream.Position < r.BaseStream.Length)
    {
        string name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)).TrimStart('@');
        r.ReadByte(); // status
        // Only int, varchar and nvarchar parameters are read. Any other type is rejected, while
        // SQL Server accepts all of its types.
        byte t = r.ReadByte();
        object value;
        if (t == 0x26) // INTN
        {
            r.ReadByte();
            int n = r.ReadByte();
            value = n == 0 ? DBNull.Value : n == 4 ? r.ReadInt32() : (object)r.ReadInt64();
        }
        else if (t == 0xA7 || t == 0xE7) // VARCHAR, NVARCHAR
        {
            r.ReadBytes(7);
            int n = r.ReadUInt16();
            value = n == 0xFFFF ? DBNull.Value : (t == 0xA7 ? ansi : Encoding.Unicode).GetString(r.ReadBytes(n));
        }
        else
            throw new NotSupportedException("parameter type 0x" + t.ToString("X2"));
        names.Add(name + " => $" + (names.Count + 1));
        cmd.Parameters.Add(new NpgsqlParameter { Value = value });
    }
    cmd.CommandText = "SELECT * FROM " + procedure + "(" + string.Join(", ", names) + ")";
    await using var reader = await cmd.ExecuteReaderAsync();
    var types = Enumerable.Range(0, reader.FieldCount).Select(reader.GetFieldType).ToArray();
    w.Write((byte)0x81); w.Write((short)types.Length); // COLMETADATA
    for (int i = 0; i < types.Length; i++)
    {
        w.Write(0); w.Write((short)1);
        // Only int and bool columns keep their type. Every other column is sent as nvarchar(max)
        // text through Convert.ToString, unlike SQL Server, which sends each column's own type.
        w.Write(types[i] == typeof(int) ? new byte[] { 0x26, 4 } : types[i] == typeof(bool) ? new byte[] { 0x68, 1 }
            : new byte[] { 0xE7, 0xFF, 0xFF, 9, 4, 0xD0, 0, 0x34 });
        var name = reader.GetName(i);
        w.Write((byte)name.Length); w.Write(Encoding.Unicode.GetBytes(name));
    }
    int rows = 0;
    while (await reader.ReadAsync())
    {
        rows++;
        w.Write((byte)0xD1); // ROW
        for (int i = 0; i < types.Length; i++)
        {
            object v = reader.GetValue(i);
            if (types[i] == typeof(int)) { if (v is int n) { w.Write((byte)4); w.Write(n); } else w.Write((byte)0); }
            else if (types[i] == typeof(bool)) { if (v is bool f) { w.Write((byte)1); w.Write(f); } else w.Write((byte)0); }
            else if (v is DBNull) w.Write(-1L);
            else
            {
                var bytes = Encoding.Unicode.GetBytes(Convert.ToString(v));
                w.Write((long)bytes.Length);
                if (bytes.Length > 0) { w.Write(bytes.Length); w.Write(bytes); }
                w.Write(0);
            }
        }
    }
    Done(w, 0xFE, rows);
}

void Done(BinaryWriter w, byte token, long rows)
{
    w.Write(token); w.Write((short)0x10); w.Write((short)0); w.Write(rows);
}

void Error(BinaryWriter w, string message)
{
    var text = Encoding.Unicode.GetBytes(message);
    w.Write((byte)0xAA); w.Write((short)(14 + text.Length)); // ERROR
    w.Write(50000); w.Write((byte)1); w.Write((byte)16);
    w.Write((short)message.Length); w.Write(text); w.Write((byte)0); w.Write((byte)0); w.Write(0);
    w.Write((byte)0xFE); w.Write((short)2); w.Write((short)0); w.Write(0L);
}

async Task<(byte, byte[])> ReadMessage(NetworkStream stream)
{
    var message = new MemoryStream();
    var header = new byte[8];
    byte type;
    do
    {
        await stream.ReadExactlyAsync(header);
        type = header[0];
        var data = new byte[(header[2] << 8 | header[3]) - 8];
        await stream.ReadExactlyAsync(data);
        message.Write(data);
    } while ((header[1] & 1) == 0);
    return (type, message.ToArray());
}

async Task WriteMessage(NetworkStream stream, byte[] data)
{
    for (int at = 0; at < data.Length; at += 4088)
    {
        int n = Math.Min(4088, data.Length - at), length = n + 8;
        var packet = new byte[length];
        packet[0] = 4;
        packet[1] = (byte)(at + n >= data.Length ? 1 : 0);
        packet[2] = (byte)(length >> 8); packet[3] = (byte)length;
        packet[6] = 1;
        Array.Copy(data, at, packet, 8, n);
        await stream.WriteAsync(packet);
    }
}
