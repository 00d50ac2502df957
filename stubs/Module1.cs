/*
 * Stand-in for the string-hiding runtime that the program's hidden strings go through. It decodes
 * nothing: SERT returns the text it is given, except that an unpaired surrogate, which no window
 * can show (Mono's X11 controls refuse such text), becomes U+FFFD.
 */
using System.Text;

public static class Module1
{
    public static string SERT(string text, int key)
    {
        return Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(text));
    }
}
