namespace Pririlor.Controls 
{
    /// <summary>
    /// Determines (at least the minimum needed) how to zoom image.
    /// </summary>
    public enum ImageZoomMode 
    {
        /// <summary>
        /// No zooming, no matter what.
        /// </summary>
        None = 0,

        /// <summary>
        /// Zoom only if the image is too large.
        /// i.e.
        /// If image is larger than ImageBox.
        /// </summary>
        ZoomIfLarger = 1,

        /// <summary>
        /// Zooming till it touches the viewer from inside.
        /// i.e.
        /// If the image is too big, it gets shrinked until any part of the 
        /// sides touch the viewer.
        /// </summary>
        TouchViewerFromInside = 2,

        /// <summary>
        /// Zooming till it touches the viewer from outside.
        /// i.e.
        /// If the image is too small, it gets stretched until it's bigger
        /// than the viewer.
        /// </summary>
        /// <remarks>This mode takes scrollbars into consideration.</remarks>
        TocuhViewerFromOutside = 3
    }

    /// <summary>
    /// Determines wether scrollbar should be visible or not.
    /// </summary>
    public enum ImageBoxScrollBarMode 
    {
        /// <summary>
        /// Scrollbars should always be hidden.
        /// </summary>
        Never = 0,

        /// <summary>
        /// Scrollbars should be hidden of visible based on needs.
        /// </summary>
        Automatic = 1,

        /// <summary>
        /// Scrollbars should always be visible.
        /// </summary>
        Always = 2
    }

    /// <summary>Determines wether to keep aspect ratio when stretching the image.</summary>
    public enum ImageStretchMode 
    {
        /// <summary>
        /// Source image will not be stretched.
        /// </summary>
        KeepAspectRatio = 0,

        /// <summary>
        /// Source image will be stretched to control viewer ratio (client rectangle).
        /// </summary>
        StretchToViewerRatio = 1
    }
}
