// Stand-in for Microsoft SQL Server, which can't be had on this machine. It speaks as much TDS 7.4
// as the site's SqlClient uses (PRELOGIN without encryption, LOGIN7, sp_executesql with nvarchar
// parameters, result sets, done and error tokens) and hands every statement, with
// its parameters, to an in-memory SQLite database (Mono.Data.Sqlite), which does the real work.
// Usage: mono TdsServer.exe <port on 127.0.0.1> <script.sql loaded at start>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

public class TdsServer
{
    const int PacketSize = 4096;
    static SqliteConnection db;

    public static void Main(string[] args)
    {
        db = new SqliteConnection("Data Source=:memory:");
        db.Open();
        using (SqliteCommand load = new SqliteCommand(File.ReadAllText(args[1]), db))
            load.ExecuteNonQuery();
        TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("TDS stand-in listening on 127.0.0.1:" + args[0]);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        {
            Stream stream = client.GetStream();
            byte type;
            byte[] message;
            while ((message = ReadMessage(stream, out type)) != null)
            {
                MemoryStream answer = new MemoryStream();
                BinaryWriter w = new BinaryWriter(answer, Encoding.Unicode);
                switch (type)
                {
                    case 0x12: PreLogin(w); break;
                    // The LOGIN7 message is not read, so this stub answers every login with an
                    // acknowledgement, while SQL Server checks the login's credentials before it
                    // accepts it.
                    case 0x10: LoginAck(w); break;
                    case 0x03: Rpc(w, message); break;
                    case 0x06: Done(w, 0x20, 0); break; // attention: acknowledged
                }
                Send(stream, answer.ToArray());
            }
        }
    }

    // Reads the packets of one message; null when the client has gone.
    static byte[] ReadMessage(Stream stream, out byte type)
    {
        MemoryStream message = new MemoryStream();
        byte[] header = new byte[8];
        type = 0;
        do
        {
            if (!ReadFully(stream, header, 8)) return null;
            type = header[0];
            byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadFully(stream, data, data.Length)) return null;
            message.Write(data, 0, data.Length);
        } while ((header[1] & 0x01) == 0);
        return message.ToArray();
    }

    static bool ReadFully(Stream stream, byte[] buffer, int count)
    {
        for (int read = 0, n; read < count; read += n)
        {
            try { n = stream.Read(buffer, read, count - read); }
            catch (IOException) { return false; }
            if (n == 0) return false;
        }
        return true;
    }

    static void Send(Stream stream, byte[] data)
    {
        int offset = 0;
        byte packetId = 1;
        do
        {
            int length = Math.Min(PacketSize - 8, data.Length - offset);
            bool last = offset + length == data.Length;
            byte[] packet = new byte[length + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(last ? 0x01 : 0x00);
            packet[2] = (byte)((length + 8) >> 8);
            packet[3] = (byte)(length + 8);
            packet[6] = packetId++;
            Array.Copy(data, offset, packet, 8, length);
            stream.Write(packet, 0, packet.Length);
            offset += length;
        } while (offset < data.Length);
    }

    static void PreLogin(BinaryWriter w)
    {
        // VERSION at offset 11 (6 bytes), ENCRYPTION at 17 (1 byte: not supported), terminator.
        w.Write(new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 0x02 });
    }

    static void LoginAck(BinaryWriter w)
    {
        string name = "SQLite TDS stand-in";
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + 1 + name.Length * 2 + 4));
        w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
        BVarChar(w, name);
        w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        w.Write(new byte[] { 0xE3, 8, 0, 7, 5, 0x09, 0x04, 0xD0, 0x00, 0x34, 0 }); // the server's collation
        Done(w, 0, 0);
    }

    // sp_executesql: the statement, the parameters' declaration, then each named parameter.
    static void Rpc(BinaryWriter w, byte[] m)
    {
        int p = BitConverter.ToInt32(m, 0); // past ALL_HEADERS
        int nameLength = BitConverter.ToUInt16(m, p);
        // The procedure's name, or its number when the length is 0xFFFF, is skipped unread, so
        // every RPC request runs as sp_executesql here, where SQL Server runs the procedure that
        // the request names.
        p += nameLength == 0xFFFF ? 4 : 2 + nameLength * 2;
        p += 2;
        string sql = null;
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        while (p < m.Length)
        {
            string name = Encoding.Unicode.GetString(m, p + 1, m[p] * 2);
            p += 1 + m[p] * 2 + 1;
            // Only nvarchar parameters are taken, and any other type ends the request with an
            // error, where SQL Server accepts parameters of every type.
            if (m[p] != 0xE7)
            {
                Error(w, "Parameter type 0x" + m[p].ToString("X2") + " is not served by the stand-in.");
                return;
            }
            int length = BitConverter.ToUInt16(m, p + 1 + 2 + 5); // after type, maximum length and collation
            p += 1 + 2 + 5 + 2;
            string value = length == 0xFFFF ? null : Encoding.Unicode.GetString(m, p, length);
            p += length == 0xFFFF ? 0 : length;
            if (sql == null) sql = value;
            else if (name != "") parameters[name] = value;
        }
        Run(w, sql, parameters);
    }

    static void Run(BinaryWriter w, string sql, Dictionary<string, object> parameters)
    {
        lock (db)
        {
            try
            {
                using (SqliteCommand command = new SqliteCommand(sql, db))
                {
                    foreach (KeyValuePair<string, object> parameter in parameters)
                        command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        long rows = 0;
                        do
                        {
                            if (reader.FieldCount > 0) rows = ResultSet(w, reader);
                        } while (reader.NextResult());
                        Done(w, 0x10, reader.FieldCount > 0 ? rows : Math.Max(reader.RecordsAffected, 0));
                    }
                }
            }
            catch (SqliteException e)
            {
                Error(w, e.Message);
            }
        }
    }

    static long ResultSet(BinaryWriter w, SqliteDataReader reader)
    {
        int count = reader.FieldCount;
        char[] kinds = new char[count];
        w.Write((byte)0x81);
        w.Write((ushort)count);
        for (int i = 0; i < count; i++)
        {
            TypeCode code = Type.GetTypeCode(reader.GetFieldType(i));
            // Columns go out only as 8-byte integers, 8-byte floats or nvarchar(4000) text, chosen
            // by the .NET type that SQLite reports, where SQL Server sends each column in its own
            // declared type.
            kinds[i] = code >= TypeCode.SByte && code <= TypeCode.UInt64 ? 'i' : code >= TypeCode.Single && code <= TypeCode.Decimal ? 'f' : 's';
            w.Write((uint)0);
            w.Write((ushort)0x0001);
            if (kinds[i] == 'i') w.Write(new byte[] { 0x26, 8 });
            else if (kinds[i] == 'f') w.Write(new byte[] { 0x6D, 8 });
            else w.Write(new byte[] { 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 }); // nvarchar(4000)
            BVarChar(w, reader.GetName(i));
        }
        long rows = 0;
        for (; reader.Read(); rows++)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < count; i++)
            {
                object value = reader.GetValue(i);
                bool isNull = value == null || value is DBNull;
                if (kinds[i] == 'i' && isNull) w.Write((byte)0);
                else if (kinds[i] == 'i') { w.Write((byte)8); w.Write(Convert.ToInt64(value)); }
                else if (kinds[i] == 'f' && isNull) w.Write((byte)0);
                else if (kinds[i] == 'f') { w.Write((byte)8); w.Write(Convert.ToDouble(value)); }
                else if (isNull) w.Write((ushort)0xFFFF);
                else
                {
                    byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value));
                    w.Write((ushort)text.Length);
                    w.Write(text);
                }
            }
        }
        return rows;
    }

    static void Error(BinaryWriter w, string message)
    {
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + 1 + 4));
        // Every error goes out with number 50000, state 1 and class 16, whatever went wrong, while
        // SQL Server reports each error with its own number and severity.
        w.Write(50000);
        w.Write((byte)1);
        w.Write((byte)16);
        w.Write((ushort)message.Length);
        w.Write(Encoding.Unicode.GetBytes(message));
        w.Write((byte)0);
        w.Write((byte)0);
        w.Write(1);
        Done(w, 0x02, 0);
    }

    static void Done(BinaryWriter w, ushort status, long rows)
    {
        w.Write((byte)0xFD);
        w.Write(status);
        w.Write((ushort)0xC1);
        w.Write(rows);
    }

    static void BVarChar(BinaryWriter w, string text)
    {
        w.Write((byte)text.Length);
        w.Write(Encoding.Unicode.GetBytes(text));
    }
}
