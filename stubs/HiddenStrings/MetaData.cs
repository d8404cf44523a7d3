/*
 * Stand-in for the program's hidden-string decoder, which is not part of this source. It decodes
 * nothing: it returns the value of an environment variable named by the key when one is set (the
 * setting through which a run points an address at this machine), and otherwise the key itself.
 */
using System;

public static class MetaData
{
    public static string p_Reptil(string key)
    {
        return Environment.GetEnvironmentVariable(key) ?? key;
    }
}
