/*
 * Stand-in for the program's hidden-string decoder, which is not part of this source. It decodes
 * nothing: it returns its key, the number's digits.
 */
namespace SG9KiyIbtdgGDf12qr
{
    public static class z2jc63fLkugS1X8Q9N
    {
        public static string tE1kD1vbB(int key)
        {
            return key.ToString();
        }
    }
}
