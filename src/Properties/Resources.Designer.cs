namespace CaltaRia.Properties
{
    /// <summary>
    /// Typed access to the program's resources in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("CaltaRia.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon _2
        {
            get
            {
                return (System.Drawing.Icon)ResourceManager.GetObject("2");
            }
        }
    }
}
