/// <summary>
/// Computes a 32-bit FNV-1a hash over a string's UTF-16 characters.
/// </summary>
internal sealed class StringHasher
{
    internal static uint ComputeStringHash(string s)
    {
        uint num = 0;
        // A null string hashes to 0, while an empty string hashes to the starting value.
        if (s != null)
        {
            num = 0x811c9dc5;
            int num2 = 0;
            while (num2 < s.Length)
            {
                // The uint product wraps modulo 2^32 in the default unchecked context.
                num = (s[num2] ^ num) * 0x1000193;
                num2++;
            }
        }
        return num;
    }
}
