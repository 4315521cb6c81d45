namespace PreValFormato120.My.Resources
{
    /// <summary>
    /// Strongly typed access to the images in Resources.resx</summary>
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan is null)
                    resourceMan = new global::System.Resources.ResourceManager("PreValFormato120.My.Resources.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap back
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("back");
            }
        }
    }
}
