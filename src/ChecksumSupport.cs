/** class used for calculating the CRC and Adler32 checksums (used at PNG loadning)
 */

internal abstract class ChecksumSupport : ResourceStreamSupport
{
    /// <summary>
    /// _BASE is the Adler-32 modulus; _NMAX is the zlib block length, the number of bytes that can
    /// be summed before _s2 must be reduced to stay within 32 bits.
    /// </summary>
    private const int _BASE  = 65521;
    private const int _NMAX  = 5552;

    /// <summary>
    /// Built lazily by the first calculateCRC call and reused by every later call.
    /// </summary>
    internal static int[] _crcTable = null;
    /// <summary>
    /// Running Adler-32 state kept between updateAdler32 calls, so one checksum can span several
    /// chunks; only one such calculation can be in progress at a time.
    /// </summary>
    static int _adler32;
    static int _s1;
    static int _s2;

    internal static long calculateCRC(byte[] bytes, int offset, int length)
    {
        // Standard CRC-32 with the reflected polynomial 0xEDB88320, as used by PNG and zlib: the
        // register starts at all ones and is inverted at the end.
        int crc = (~0);

        if (_crcTable == null)
        {
            _crcTable = new int[256];
            for (int n = 0; n < 256; n++)
            {
                int c = n;
                for (int k = 7; k >= 0; k--)
                    if ((c & 1) != 0)
                        c = unchecked((int)0xEDB88320) ^ (int)((uint)c >> 1);
                    else
                        c = (int)((uint)c >> 1);
                _crcTable[n] = c;
            }
        }

        while (--length >= 0)
        {
            crc = _crcTable[(crc ^ (bytes[offset++] & 0xFF)) & 0xFF] ^ (int)((uint)crc >> 8);
        }

        // Masking in a long yields the unsigned 32-bit value; for empty input, crc stays -1 and
        // the result is 0.
        return ~crc & 0xffffffffL;
    }

    //zlib adler32 support
    internal static long updateAdler32(bool newCalculation, byte[] bytes, int offset, int length)
    {
        // Adler-32 starts at 1, so s1 = 1 and s2 = 0; leaving newCalculation false continues from
        // the stored sums.
        if (newCalculation)
        {
            _adler32 = 1;
            _s1 = _adler32 & 0xffff;
            _s2 = _adler32 >> 16;
        }

        while (length > 0)
        {
            int n = length < _NMAX ? length : _NMAX;
            length -= n;
            while (--n >= 0)
            {
                _s1 += bytes[offset++] & 0xff;
                _s2 += _s1;
            }
            _s1 %= _BASE;
            _s2 %= _BASE;
        }
        // s2 goes in the high half and s1 in the low half; for the single byte 0x61, s1 = 1 + 97 =
        // 98 and s2 = 98, giving 0x00620062.
        int adler32 = (_s2 << 16) | _s1;

        return adler32 & 0xffffffffL;
    }

    internal static long calculateAdler32(byte[] bytes, int offset, int length)
    {
        return updateAdler32(true, bytes, offset, length);
    }
}
