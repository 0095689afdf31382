// Stand-in for the obfuscator's table of hidden strings, which the source does not hold.
// It decodes nothing: every key comes back as its own text, so the same key always gives the
// same string.
internal static class StringResolver
{
    public static string ti(int key)
    {
        return key.ToString();
    }

    public static string Resolve(int key)
    {
        return key.ToString();
    }
}
