/*
 * Matches a string against a wildcard pattern, where '?' takes exactly one character and '*' takes
 * any run of characters, including none. One cursor walks the pattern and one walks the input,
 * left to right. A literal run must match in place. A '*' followed by a literal moves the input
 * cursor past the first later occurrence of that literal, or past the last one when the literal
 * ends the pattern, with no going back. The match succeeds only when both cursors reach their
 * ends together.
 */
using System;

internal static class WildCard
{
    public static bool IsMatch(string input, string pattern, StringComparison comparisonType)
    {
        int inputPos = 0;
        int inputLength = 0;
        int patternPos = 0;
        int patternLength = 0;

        if (input == null)
        {
            throw new ArgumentNullException();
        }
        if (pattern == null)
        {
            throw new ArgumentNullException();
        }

        patternLength = pattern.Length;
        inputLength = input.Length;

        // パターンが空なら入力も空のときだけ一致
        if (patternLength == 0)
        {
            if (inputLength > 0)
            {
                return false;
            }
            return true;
        }

        // Each pass consumes one '?', one '*' together with the literal after it, or one whole
        // literal run.
        while (patternPos < patternLength)
        {
            if (pattern[patternPos] == '?')
            {
                // 任意の 1 文字
                if (inputPos >= inputLength)
                {
                    return false;
                }
                patternPos++;
                inputPos++;
            }
            else if (pattern[patternPos] == '*')
            {
                // 末尾の * は残り全部に一致
                if (patternPos == patternLength - 1)
                {
                    return true;
                }
                patternPos++;

                // After a '*', the literal reaches up to the next wildcard and is searched for
                // rather than matched at the cursor.
                int literalEnd = patternPos;
                for (; literalEnd < patternLength; literalEnd++)
                {
                    if (pattern[literalEnd] == '?' || pattern[literalEnd] == '*')
                    {
                        break;
                    }
                }

                // If '*' is followed directly by '?' or '*', nothing is consumed here and the next
                // pass handles that character.
                if (literalEnd != patternPos)
                {
                    string literal = pattern.Substring(patternPos, literalEnd - patternPos);
                    // Example: "*.txt" against "a.txt" finds ".txt" at index 1, moving inputPos to
                    // 5, which equals the input length, so the match succeeds. A literal that ends
                    // the pattern must end the input, so "a.txt.txt" is searched from its end.
                    int found = literalEnd == patternLength
                        ? input.LastIndexOf(literal, inputLength - 1, inputLength - inputPos, comparisonType)
                        : input.IndexOf(literal, inputPos, comparisonType);
                    if (found == -1)
                    {
                        return false;
                    }
                    patternPos = literalEnd;
                    inputPos = found + literal.Length;
                }
            }
            else
            {
                // 通常の文字列
                int literalEnd = patternPos;
                for (; literalEnd < patternLength; literalEnd++)
                {
                    if (pattern[literalEnd] == '?' || pattern[literalEnd] == '*')
                    {
                        break;
                    }
                }

                string literal = pattern.Substring(patternPos, literalEnd - patternPos);
                int literalLength = literal.Length;
                // Too little input left for the literal means no match.
                if (inputLength - inputPos < literal.Length)
                {
                    return false;
                }
                if (string.Compare(input.Substring(inputPos, literalLength), literal, comparisonType) != 0)
                {
                    return false;
                }
                inputPos += literalLength;
                patternPos += literalLength;
            }
        }

        // Input left over once the pattern is used up fails: "a?" against "abc" stops with
        // inputPos at 2 of 3.
        if (inputPos == inputLength)
        {
            return true;
        }
        return false;
    }

    public static bool IsMatch(string input, string pattern)
    {
        // With the current culture the comparison is case-sensitive.
        return IsMatch(input, pattern, StringComparison.CurrentCulture);
    }
}
