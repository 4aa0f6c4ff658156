using System.Text;

// Stand-in for the third-party Thai font adjuster asset: rewrites Thai combining marks into the
// common Windows/Mac private-use glyph forms so fonts that cannot position marks still render Thai.
//
// PUA forms used (U+F700-U+F71A):
//   F700 tho than without descender        F70F yo ying without descender
//   F701-F704 sara i/ii/ue/uee, left       F710 mai han-akat, left      F711 nikhahit, left
//   F705-F709 mai ek/tho/tri/chattawa/thanthakhat, low + left  (tone directly on ป ฝ ฟ ฬ)
//   F70A-F70E mai ek/tho/tri/chattawa/thanthakhat, low         (tone directly on other consonants)
//   F712-F716 mai ek/tho/tri/chattawa/thanthakhat, high + left (tone over an upper vowel on ป ฝ ฟ ฬ)
//   F717 maitaikhu, left                   F718-F71A sara u/uu/phinthu, low (under ฎ ฏ)
public static class ThaiFontAdjuster
{
    private enum Base { None, Normal, Tall, Chop, Deep }

    private static Base Classify(char c)
    {
        switch (c)
        {
            case '\u0E1B': case '\u0E1D': case '\u0E1F': case '\u0E2C': return Base.Tall; // ป ฝ ฟ ฬ
            case '\u0E10': case '\u0E0D': return Base.Chop;                            // ฐ ญ
            case '\u0E0E': case '\u0E0F': return Base.Deep;                            // ฎ ฏ
            default: return Base.Normal;
        }
    }

    // Upper vowels / marks and their left-shifted forms.
    private static char UpperLeft(char c)
    {
        switch (c)
        {
            case '\u0E31': return '\uF710'; // mai han-akat
            case '\u0E34': return '\uF701'; // sara i
            case '\u0E35': return '\uF702'; // sara ii
            case '\u0E36': return '\uF703'; // sara ue
            case '\u0E37': return '\uF704'; // sara uee
            case '\u0E47': return '\uF717'; // maitaikhu
            case '\u0E4D': return '\uF711'; // nikhahit
            default: return '\0';
        }
    }

    private static bool IsTone(char c) => c >= '\u0E48' && c <= '\u0E4C';  // mai ek..thanthakhat
    private static bool IsLower(char c) => c >= '\u0E38' && c <= '\u0E3A'; // sara u, sara uu, phinthu

    public static string Adjust(string text)
    {
        if (string.IsNullOrEmpty(text)) return text;
        bool hasThai = false;
        foreach (char ch in text)
            if (ch >= '\u0E00' && ch <= '\u0E7F') { hasThai = true; break; }
        if (!hasThai) return text;

        var sb = new StringBuilder(text.Length + 8);
        Base kind = Base.None;   // class of the consonant the current marks attach to
        int baseAt = -1;         // its index in sb
        bool upper = false;      // an upper vowel / nikhahit already sits on it

        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            bool tall = kind == Base.Tall;

            if (c >= '\u0E01' && c <= '\u0E2E') // consonant: starts a new cluster
            {
                kind = Classify(c); baseAt = sb.Length; upper = false;
                sb.Append(c);
            }
            else if (UpperLeft(c) != '\0' && kind != Base.None)
            {
                if (c != '\u0E47') upper = true; // maitaikhu never carries a tone
                sb.Append(tall ? UpperLeft(c) : c);
            }
            else if (IsTone(c) && kind != Base.None)
            {
                int t = c - '\u0E48';
                if (i + 1 < text.Length && text[i + 1] == '\u0E33')
                {
                    // tone + sara am -> nikhahit, tone (stacked high), sara aa
                    sb.Append(tall ? '\uF711' : '\u0E4D');
                    sb.Append(tall ? (char)(0xF712 + t) : c);
                    sb.Append('\u0E32');
                    i++;
                    kind = Base.None; upper = false;
                }
                else if (upper)
                    sb.Append(tall ? (char)(0xF712 + t) : c);               // high (stacked)
                else
                    sb.Append((char)((tall ? 0xF705 : 0xF70A) + t));       // low
            }
            else if (IsLower(c) && kind != Base.None)
            {
                if (kind == Base.Chop)
                {
                    if (sb[baseAt] == '\u0E10') sb[baseAt] = '\uF700';
                    else if (sb[baseAt] == '\u0E0D') sb[baseAt] = '\uF70F';
                    sb.Append(c);
                }
                else if (kind == Base.Deep)
                    sb.Append((char)(0xF718 + (c - '\u0E38')));
                else
                    sb.Append(c);
            }
            else // anything else ends the cluster
            {
                kind = Base.None; upper = false;
                sb.Append(c);
            }
        }

        string result = sb.ToString();
        return result == text ? text : result;
    }
}
