/*
 * Compress encodes text as UTF-8, gzips it and turns it into Base64, and Decompress undoes these
 * steps in reverse order, so Decompress(Compress(s)) returns s.
 */
using System.IO.Compression;
using System.Text;

namespace MelbeLor.Helpers;

/// <summary>
/// Ledger content travels as UTF-8 text, GZip-compressed and Base64-encoded, in both directions.
/// </summary>
public static class ContentCompressor
{
    public static string Compress(string text)
    {
        using var output = new MemoryStream();
        // The gzip stream is closed in its own block before ToArray, because it writes its final
        // bytes only on close.
        using (var gzip = new GZipStream(output, CompressionLevel.Optimal))
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            gzip.Write(bytes, 0, bytes.Length);
        }
        return Convert.ToBase64String(output.ToArray());
    }

    public static string Decompress(string base64)
    {
        using var input = new GZipStream(new MemoryStream(Convert.FromBase64String(base64)), CompressionMode.Decompress);
        using var reader = new StreamReader(input, Encoding.UTF8);
        return reader.ReadToEnd();
    }
}
