// Placeholder map icons for the stand-in server: a small solid-colour PNG made in code, one per
// picto type that the map info lists.
using System.Buffers.Binary;
using System.IO.Compression;
using System.Text;

namespace Norrerex.Sit.Mobile.Server;

public static class Png
{
    /// <summary>A size×size RGBA square of the colour "R,G,B" (or one taken from the name).</summary>
    public static byte[] Square(string name, string color, int size = 24)
    {
        var rgb = color?.Split(',').Select(v => byte.Parse(v.Trim())).ToArray()
            ?? BitConverter.GetBytes(StableHash(name)).Take(3).ToArray();
        var raw = new byte[size * (1 + size * 4)];
        for (var y = 0; y < size; y++)
            for (var x = 0; x < size; x++)
            {
                var i = y * (1 + size * 4) + 1 + x * 4;   // each row starts with filter byte 0
                var edge = x == 0 || y == 0 || x == size - 1 || y == size - 1;
                raw[i] = edge ? (byte)(rgb[0] / 2) : rgb[0];
                raw[i + 1] = edge ? (byte)(rgb[1] / 2) : rgb[1];
                raw[i + 2] = edge ? (byte)(rgb[2] / 2) : rgb[2];
                raw[i + 3] = 255;
            }
        using var idat = new MemoryStream();
        using (var z = new ZLibStream(idat, CompressionLevel.Optimal, leaveOpen: true)) z.Write(raw);

        var header = new byte[13];
        BinaryPrimitives.WriteInt32BigEndian(header, size);
        BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), size);
        header[8] = 8;   // bit depth
        header[9] = 6;   // RGBA
        using var png = new MemoryStream();
        png.Write([0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A]);
        Chunk(png, "IHDR", header);
        Chunk(png, "IDAT", idat.ToArray());
        Chunk(png, "IEND", []);
        return png.ToArray();
    }

    private static void Chunk(Stream s, string type, byte[] data)
    {
        var buffer = new byte[4];
        BinaryPrimitives.WriteInt32BigEndian(buffer, data.Length);
        s.Write(buffer);
        var typed = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
        s.Write(typed);
        BinaryPrimitives.WriteUInt32BigEndian(buffer, Crc32(typed));
        s.Write(buffer);
    }

    private static uint Crc32(byte[] bytes)
    {
        var c = 0xFFFFFFFFu;
        foreach (var b in bytes)
        {
            c ^= b;
            for (var k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
        }
        return ~c;
    }

    private static int StableHash(string s) => (s ?? "").Aggregate(17, (h, ch) => unchecked(h * 31 + ch));
}
