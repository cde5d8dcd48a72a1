/*
 * Reverses lz-string compression in its URI-safe alphabet. Each input character becomes a 6-bit
 * value by its place in the alphabet. Decompress reads those values as a bit stream, from the high
 * bit of each value down, and rebuilds an LZW dictionary as it goes. A successful decode returns a
 * CodeResult holding the text and its length. Empty input, a character outside the alphabet, or a
 * code naming no known entry returns an error.
 */
using System.Text;
using MelbeLor.Models;

namespace MelbeLor.Helpers;

/// <summary>
/// Decoder for lz-string's EncodedURIComponent format, in which the ErpListData setting comes.
/// </summary>
public static class LzString
{
    private const string KeyStrUriSafe = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+-$";

    /// <summary>
    /// The decoded text in Code; input that doesn't decode gives a WsResult error.
    /// </summary>
    public static WsResult DecompressFromEncodedUriComponent(string input)
    {
        if (string.IsNullOrEmpty(input))
            return new WsResult("Sıkıştırılmış veri boş.", true);
        // URL form decoding turns '+' into a space, so the space is mapped back before lookup.
        input = input.Replace(' ', '+');
        var values = new int[input.Length];
        for (var i = 0; i < input.Length; i++)
        {
            values[i] = KeyStrUriSafe.IndexOf(input[i]);
            if (values[i] < 0)
                return new WsResult("Sıkıştırılmış veride geçersiz karakter var.", true);
        }

        // The value 32 is the top bit of a 6-bit value, where reading of each character starts.
        var text = Decompress(values, 32);
        return text == null ? new WsResult("Sıkıştırılmış veri çözülemedi.", true) : new CodeResult(text, text.Length);
    }

    private static string? Decompress(int[] values, int resetValue)
    {
        // Entries 0 to 2 hold the places of the three control codes: 0 and 1 bring in a literal
        // 8-bit or 16-bit character, and 2 ends the stream.
        var dictionary = new List<string> { "0", "1", "2" };
        int enlargeIn = 4, numBits = 3;
        int val = values[0], position = resetValue, index = 1;

        // The first bit read lands in the lowest place of the result. For example, with val 32
        // (the character 'g'), ReadBits(2) reads 1 and then 0, which gives 1 and selects a 16-bit
        // literal.
        int ReadBits(int count)
        {
            int bits = 0, power = 1, maxPower = 1 << count;
            while (power != maxPower)
            {
                var resb = val & position;
                position >>= 1;
                if (position == 0)
                {
                    position = resetValue;
                    // Past the end, zeros are fed in, but index keeps growing; the index check in
                    // the main loop uses that to stop.
                    val = index < values.Length ? values[index] : 0;
                    index++;
                }
                bits |= (resb > 0 ? 1 : 0) * power;
                power <<= 1;
            }
            return bits;
        }

        string c;
        switch (ReadBits(2))
        {
            case 0: c = ((char)ReadBits(8)).ToString(); break;
            case 1: c = ((char)ReadBits(16)).ToString(); break;
            case 2: return "";
            default: return null;
        }
        dictionary.Add(c);
        var w = c;
        var result = new StringBuilder(c);

        while (true)
        {
            // The input has run out without the end code 2, and this yields an empty result rather
            // than the text decoded so far.
            if (index > values.Length)
                return "";

            var code = ReadBits(numBits);
            switch (code)
            {
                case 0:
                case 1:
                    dictionary.Add(((char)ReadBits(code == 0 ? 8 : 16)).ToString());
                    code = dictionary.Count - 1;
                    enlargeIn--;
                    break;
                case 2:
                    return result.ToString();
            }

            // enlargeIn counts the entries left before the code width must grow. For example,
            // starting at 3 bits with 4 left, after four additions the width becomes 4 and 8 more
            // entries fit.
            if (enlargeIn == 0)
            {
                enlargeIn = 1 << numBits;
                numBits++;
            }

            string entry;
            // A code equal to the dictionary size names the entry this very step defines: the
            // previous word plus its own first character.
            if (code < dictionary.Count)
                entry = dictionary[code];
            else if (code == dictionary.Count)
                entry = w + w[0];
            else
                return null;
            result.Append(entry);

            // Each step adds the previous word extended by the first character of the current
            // entry, as LZW does.
            dictionary.Add(w + entry[0]);
            enlargeIn--;
            w = entry;

            if (enlargeIn == 0)
            {
                enlargeIn = 1 << numBits;
                numBits++;
            }
        }
    }
}
