namespace ImageBoxDemo.Properties
{
    /// <summary>
    /// A strongly-typed resource class, for looking up the images of the tool strip buttons.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        private static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("ImageBoxDemo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap arrow_inout
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("arrow_inout"); }
        }

        internal static global::System.Drawing.Bitmap zoom
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("zoom"); }
        }

        internal static global::System.Drawing.Bitmap resultset_first
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("resultset_first"); }
        }

        internal static global::System.Drawing.Bitmap resultset_previous
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("resultset_previous"); }
        }

        internal static global::System.Drawing.Bitmap resultset_next
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("resultset_next"); }
        }

        internal static global::System.Drawing.Bitmap resultset_last
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("resultset_last"); }
        }
    }
}
