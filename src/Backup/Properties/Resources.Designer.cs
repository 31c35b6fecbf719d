namespace Backup.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Typed access to the images of Properties\Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan = null;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Backup.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Background of the wait form FormAttesaMTh2.
        /// </summary>
        internal static Bitmap Sfondo1986_643
        {
            get { return (Bitmap)ResourceManager.GetObject("Sfondo1986_643"); }
        }
    }
}
