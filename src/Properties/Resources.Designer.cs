namespace CreatorSuiteAPI.Properties
{
    /// <summary>
    /// The images of Properties/Resources.resx (blank placeholders).
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("CreatorSuiteAPI.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Play => (System.Drawing.Bitmap)ResourceManager.GetObject("Play");
        internal static System.Drawing.Bitmap pause => (System.Drawing.Bitmap)ResourceManager.GetObject("pause");
        internal static System.Drawing.Bitmap Stop => (System.Drawing.Bitmap)ResourceManager.GetObject("Stop");
        internal static System.Drawing.Bitmap Square_Logo => (System.Drawing.Bitmap)ResourceManager.GetObject("Square_Logo");
    }
}
