/*
 * Stand-in for the program's hidden-string decoder, which is not part of this source. It decodes
 * nothing: it returns its key, the number's digits.
 */
public static class LatinCharachersNoAccents
{
    public static string NormalizeLatinCharacters(int key)
    {
        return key.ToString();
    }
}
