/*
 * Declares a static initialized flag and an internal static Initialize method.
 */
namespace CaltaRia
{
    class RuntimeInitializer
    {
        private static bool initialized;

        internal static void Initialize()
        {

        }

    }
}
