using System;

using System.ComponentModel;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Pririlor.Controls.Helpers;

#pragma warning disable 67
namespace Pririlor.Controls 
{
    /// <summary>Provides basic image display functionality.</summary>
    /// <remarks>
    /// More details and features for that control:
    /// -Adding two scrollbars for easy scrolling.
    /// -Adding scrolling functionality by mouse.
    /// -Zooming, and centerlizing zoom around zoom point.
    /// -Stretching the image.
    /// -Supports animated Image.
    /// -You can set the image to any size you would like, and it will draw it 
    /// in the size you want it to, and it will take care of scrollbars.
    /// -Supports interpolation and compositing quality.
    /// -Center the view port rectangle upon loading image.
    /// -Use default image, or no image when image is not set.
    /// -Supports RightToLeft.
    /// </remarks>
    [DefaultProperty("Image")]
    [DefaultBindingProperty("Image")]
    [Description("Displays an image and allows for zooming and stretching.")]
    public class ImageBox : System.Windows.Forms.Control
    {
        #region "Declarations"
            #region "Constants"
                private const bool c_DEFAULT_USE_DEFAULT_IMAGE = true;
                private const float c_DEFAULTE_ZOOM_RATIO = 1F;
                private const ImageZoomMode c_DEFAULT_ZOOM_MODE = 
                    ImageZoomMode.ZoomIfLarger;
                private const ImageStretchMode c_DEFAULT_STRETCH_MODE = 
                    ImageStretchMode.KeepAspectRatio;
                private const ImageBoxScrollBarMode c_DEFAULT_SCROLL_MODE = 
                    ImageBoxScrollBarMode.Automatic;
                private const CompositingQuality c_DEFAULT_COMPOSITION_QUALITY = 
                    CompositingQuality.Default;
                private const InterpolationMode c_DEFAULT_INTERPOLATION_MODE = 
                    InterpolationMode.Default;
                private const int c_IMAGE_LEFT_MARGINE = 0;
                private const int c_IMAGE_TOP_MARGINE = 0;
                private const int c_IMAGE_RIGHT_MARGINE = 0;
                private const int c_IMAGE_BOTTOM_MARGINE = 0;
            #endregion

            #region "Events"
                /// <summary>
                /// Raises when the property Image is set.
                /// </summary>
                /// <remarks>Raises after changing image.</remarks>
            public event EventHandler ImageChanged;

                /// <summary>
                /// Raises when the property ZoomRatio is set, and after its value is changed.
                /// </summary>
            public event EventHandler ZoomRatioChanged;

                /// <summary>
                /// Raises when the property ZoomMode is set, and after its value is changed.
                /// </summary>
            public event EventHandler ZoomModeChanged;

                /// <summary>
                /// Raises when the property Stretch is set, and after its value is changed.
                /// </summary>
            public event EventHandler StretchModeChanged;

                /// <summary>
                /// Raises when ViewPortLocation has changed.
                /// </summary>
            public event EventHandler ViewPortLocationChanged;

                /// <summary>
                /// Raises when the property InterpolationMode is set, and after its value is changed.
                /// </summary>
            public event EventHandler InterpolationModeChanged;

                /// <summary>
                /// Raises when the property CompositingQualty is set, and after its value is changed.
                /// </summary>
            public event EventHandler CompositingQualityChanged;
            #endregion

            #region "Backing fields"
            #region "Main Fields"
                private Image _Image;
                private Image _ImageToDraw;
                private Image _DefaultImage;
                private HScrollBar _HScrollBar;
                private VScrollBar _VScrollBar;
            #endregion

            #region "Utilities"
            /// <summary>
            /// This field is public, so setting it directly bypasses UseDefaultImageOnNull and does
            /// not refresh the displayed image.
            /// </summary>
            public bool _UseDefaultImageOnNull;
            private Point _DownPoint;
            private static Point s_DEFAULT_ZOOM_POINT = Point.Empty;
            private Point _ZoomPoint;
            private Rectangle _ImageToDrawRect;
            private Rectangle _StretchedImageRect;
            private Rectangle _ViewPort;
            #endregion

            #region "Modes"
                private ImageZoomMode _ZoomMode;
                private ImageStretchMode _StretchMode;
                private ImageBoxScrollBarMode _ScrollMode;
                private CompositingQuality _CompositingQuality;
                private InterpolationMode _InterpolationMode;


                private CompositingQuality _OldCompositingQuality;

                private InterpolationMode _OldInterpolationMode;
            #endregion

            #region "Extra"
                private float _ZoomRatio = c_DEFAULTE_ZOOM_RATIO;

            #endregion
            #endregion
        #endregion

        #region "Constructors"

        /// <summary>
        /// Constructor.
        /// </summary>
        public ImageBox()
        {
            _HScrollBar = new HScrollBar();
            _VScrollBar = new VScrollBar();

            // Both scrollbars must exist before this call, because it sets their properties and
            // adds them to Controls.
            InitializeComponent();

            ControlStyles _Style = 
                ControlStyles.UserPaint | 
                ControlStyles.ResizeRedraw | 
                ControlStyles.Selectable | 
                ControlStyles.AllPaintingInWmPaint | 
                ControlStyles.OptimizedDoubleBuffer;

            AddHandlers();

            SetStyle(_Style, true);

            _UseDefaultImageOnNull = c_DEFAULT_USE_DEFAULT_IMAGE;

            _ZoomMode = c_DEFAULT_ZOOM_MODE;
            _StretchMode = c_DEFAULT_STRETCH_MODE;
            _ZoomRatio = c_DEFAULTE_ZOOM_RATIO;
            _ZoomPoint = s_DEFAULT_ZOOM_POINT;

            _ScrollMode = c_DEFAULT_SCROLL_MODE;
            _InterpolationMode = c_DEFAULT_INTERPOLATION_MODE;
            _CompositingQuality = c_DEFAULT_COMPOSITION_QUALITY;

            // The view port starts as the whole client area and has no scrollbar space taken out
            // until UpdateViewPortAndScrolls runs.
            _ViewPort = ClientRectangle;
        }

        #endregion
        #region "Other"

            #region "IDispose"
            #region "Declarations"
            #region "Vars"
            private System.ComponentModel.IContainer components;
            #endregion
            #endregion

            #region "Procedures"
            /// <summary>
            /// Dispose all used resources properly.
            ///</summary>
            ///
            /// <param name="disposing">Wether to dispose managed resouces or not</param>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                //Stop the animation, whose handler would keep this control referenced
                if (disposing && _ImageToDraw != null &&
                    ImageAnimator.CanAnimate(_ImageToDraw))
                {
                    ImageAnimator.StopAnimate(_ImageToDraw, onAnimate);
                }
                base.Dispose(disposing);
            }

            #region "Windows Form Designer generated code"
            /// <summary>
            /// The horizontal bar is forced to left-to-right, so its values keep rising toward the
            /// image's right edge even in right-to-left layouts.
            /// </summary>
            void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();   
                
                this._HScrollBar.RightToLeft = RightToLeft.No;

                base.Controls.Add(_HScrollBar);
                base.Controls.Add(_VScrollBar);
            }
            #endregion

            #endregion
            #endregion
        #endregion

        #region "Events"

        #region "Declarations"
            #region "Handlers"
            void AddHandlers()
            {
                _HScrollBar.ValueChanged += _HScrollBar_ValueChanged;
                _VScrollBar.ValueChanged += _VScrollBar_ValueChanged;
            }
            #endregion
        #endregion

        #endregion
        #region "Properties"

        #region "Emulating inherited properties"

        /// <summary>Gets or sets InterpolationMode used to scale image.</summary>
        /// <remarks>Adjusts the way that image is scaled and read.</remarks>
        [DefaultValue(c_DEFAULT_INTERPOLATION_MODE)]
        public InterpolationMode InterpolationMode
        {
            get
            {
                return _InterpolationMode;
            }
            set
            {
                if (_InterpolationMode == value) return;

                _OldInterpolationMode = _InterpolationMode;
                _InterpolationMode = value;

                Invalidate();

                OnInterpolationModeChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the CompositingQuality used to draw image.
        /// </summary>
        /// <remarks>Affects the speed vs quality of rendering image.</remarks>
        [DefaultValue(c_DEFAULT_COMPOSITION_QUALITY)]
        public CompositingQuality CompositingQuality
        {
            get
            {
                return _CompositingQuality;
            }
            set
            {
                if (_CompositingQuality == value) return;

                _OldCompositingQuality = _CompositingQuality;
                _CompositingQuality = value;

                Invalidate();

                OnCompositingQualityChanged(EventArgs.Empty);
            }
        }

        /// <summary>Gets or sets wether to show scrollbars.</summary>
        /// <remarks>Great way to control how image displays are used.</remarks>
        [DefaultValue(c_DEFAULT_SCROLL_MODE)]
        public ImageBoxScrollBarMode ScrollMode
        {
            get
            {
                return _ScrollMode;
            }
            set
            {
                if (_ScrollMode == value) return;

                _ScrollMode = value;

                UpdateViewPortAndScrolls();
            }
        }

        /// <summary>
        /// Gets/sets zoom point which is used to zoom around while applying
        /// zoom. The coordinates in use are control's coordinates.
        /// </summary>
        [Description("Gets/sets zoom point which is used to zoom around while applying zoom. The coordinates in use are control's coordinates.")]
        public Point ZoomPoint
        {
            get
            {
                return this._ZoomPoint;
            }
            set
            {
                // No repaint happens here. The point is used by the next Zoom, and ApplyZoomMode
                // replaces it with the view port centre.
                this._ZoomPoint = value;
            }
        }

        /// <summary>Gets/sets stretch style used for new images.</summary>
        /// <remarks>Changes the way that image is strectched.</remarks>
        [SettingsBindable(true)]
        [DefaultValue(c_DEFAULT_STRETCH_MODE)]
        public ImageStretchMode StretchMode
        {
            get
            {
                return this._StretchMode;
            }
            set
            {
                if (_StretchMode == value)
                    return;

                _StretchMode = value;
                ApplyStretchMode();
                Invalidate();

                OnStretchModeChanged(EventArgs.Empty);
            }
        }

        /// <summary>Gets/sets zoom style used for new images.</summary>
        [DefaultValue(c_DEFAULT_ZOOM_MODE)]
        [SettingsBindable(true)]
        [Description("Gets/sets zoom style used for new images.")]
        public ImageZoomMode ZoomMode
        {
            get
            {
                return this._ZoomMode;
            }
            set
            {
                if (_ZoomMode == value)
                    return;

                _ZoomMode = value;
                ApplyZoomMode();
                Invalidate();

                OnZoomModeChanged(EventArgs.Empty);
            }
        }

        /// <summary>Gets/sets zoom ratio.</summary>
        [DefaultValue(c_DEFAULTE_ZOOM_RATIO)]
        [Description("Gets/sets zoom ratio.")]
        [SettingsBindable(true)]
        public float ZoomRatio
        {
            get
            {
                return this._ZoomRatio;
            }
            set
            {
                if (this._ZoomRatio == value)
                    return;

                // Zoom stores the value without any range check; a ratio of zero makes the next
                // zoom rebuild the rectangle from the stretched size.
                Zoom(value);
            }
        }

        #endregion

        #region "Rectangles "

        /// <summary>Returns panned image rectangle.</summary>
        /// <remarks>Makes it easy to scroll the image. 
        /// First method to call.
        /// Usually calls ViewPortLocationChanged event.
        /// Anything that relies on viewport rect should listen to
        /// ViewPortLocationChanged event.</remarks>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Rectangle ImageRectangle
        {
            get
            {
                return _ImageToDrawRect;
            }
            set
            {

                if (_ImageToDrawRect == value)
                    return;

                // Only the size is taken from the new rectangle at first, so the scrollbars and
                // view port can be sized for it before the location is clamped against their new
                // ranges.
                _ImageToDrawRect.Size = value.Size;
                UpdateViewPortAndScrolls();

                // Turns the rectangle's control-space position into a view port location, the same
                // conversion the ViewPortLocation getter makes, so that the setter can clamp it.
                value.X = _ViewPort.X - ImageHelper.AbsoluteLeft(value);
                value.Y = _ViewPort.Y - ImageHelper.AbsoluteTop(value);

                ViewPortLocation = value.Location;
            }
        }

        /// <summary>Returns shown image rectangle.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Rectangle ViewPortRectangle
        {
            get
            {
                return _ViewPort;
            }
        }

        /// <summary>
        /// Identify X,Y locations for top left view port rectangle.
        /// </summary>
        /// <remarks>Makes it easy to scroll the image.</remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Point ViewPortLocation
        {
            get
            {
                Point _RealLocation = 
                    ImageHelper.AbsoluteLocation(_ImageToDrawRect);


                _RealLocation.X = _ViewPort.X - _RealLocation.X;

                _RealLocation.Y = _ViewPort.Y - _RealLocation.Y;

                return _RealLocation;
            
            }
            set
            {
                // Reading ViewPortLocation works the location out again from the current
                // rectangles. An equal value therefore means there is nothing to move, and this
                // return also ends the scrollbar feedback loop.
                if (ViewPortLocation == value) return;

                // When the image fits within the view port, the requested X is ignored and the
                // image is centred. The result is zero or negative: image 300, view port 500 gives
                // (300 - 500) / 2 = -100. The image is then drawn 100 pixels in from the left edge
                // of the view port.
                if (Math.Abs(_ImageToDrawRect.Width) <= _ViewPort.Width) 
                {
                    value.X = (Math.Abs(_ImageToDrawRect.Width) - _ViewPort.Width)/2;
                } 
                else if (value.X < _HScrollBar.Minimum) 
                {
                    value.X = _HScrollBar.Minimum;
                } 
                else if (value.X > _HScrollBar.Maximum - _HScrollBar.LargeChange + 1) 
                {
                    value.X = _HScrollBar.Maximum - _HScrollBar.LargeChange + 1;
                }

                if (Math.Abs(_ImageToDrawRect.Height) <= _ViewPort.Height) 
                {
                    value.Y = 
                        (Math.Abs(_ImageToDrawRect.Height) - _ViewPort.Height) /2;
                } 
                else if (value.Y < _VScrollBar.Minimum) 
                {
                    value.Y = _VScrollBar.Minimum;
                } 
                else if (value.Y > _VScrollBar.Maximum - _VScrollBar.LargeChange + 1) 
                {
                    value.Y = _VScrollBar.Maximum - _VScrollBar.LargeChange + 1;
                }

                // The image rectangle moves opposite to the view port location. Scrolling the view
                // 50 pixels right puts the image's absolute left at _ViewPort.X - 50.
                Point _Point = new Point(_ViewPort.X - value.X, _ViewPort.Y - value.Y);

                _ImageToDrawRect = ImageHelper.SetAbsoluteLocation(_ImageToDrawRect, 
                    _Point);

                //Set the scroll values only where the image is larger than the view port,
                //or, keep the current values of a centred image as they are.
                if (Math.Abs(_ImageToDrawRect.Width) > _ViewPort.Width)
                {
                    // Setting Value raises ValueChanged, and that handler sets ViewPortLocation
                    // again. The recursion stops because the early return at the top of this
                    // setter sees that the location is unchanged. A centred image never sets it:
                    // Mono's scrollbar re-applies its own value after ValueChanged, and the two
                    // would set each other back without end.
                    _HScrollBar.Value = value.X;
                }
                if (Math.Abs(_ImageToDrawRect.Height) > _ViewPort.Height)
                {
                    _VScrollBar.Value = value.Y;
                }

                OnViewPortLocationChanged(EventArgs.Empty);

                Invalidate();
            }
        }
        #endregion

        #region "Image"
        /// <summary>Gets or sets wether to display a default image if 'Image' property was null.</summary>
        /// <remarks>Makes it convenient to display a default image, or no image if 'Image' property was null.
        /// If false then no image will be drawn on null.</remarks>
        [DefaultValue(c_DEFAULT_USE_DEFAULT_IMAGE)]
        [Description("Gets or sets wether to display a default image if 'Image' property was null.")]
        public bool UseDefaultImageOnNull
        {
            get
            {
                return _UseDefaultImageOnNull;
            }
            set
            {
                if (value == _UseDefaultImageOnNull) return;

                _UseDefaultImageOnNull = value;

                UpdateSourceImage();
            }
        }

        /// <summary>Gets or sets image to be displayed.</summary>
        /// <remarks>Any kind of image supported by GDI+ is accepted.</remarks>
        [DefaultValue(null)]
        [Description("Gets or sets image to be displayed.")]
        [Bindable(true)]
        public Image Image
        {
            get
            {
                return _Image;
            }
            set
            {
                if (value == _Image) return;

                _Image = value;

                UpdateSourceImage();

                OnImageChanged(new EventArgs());
            }
        }

        /// <summary>Get or set the default image to display when the 'Image' property is null.</summary>
        /// <remarks>Makes it easier, and more convenient to add a default image for an image.</remarks>
        [Description("Get or set the default image to display when the 'Image' property is null.")]
        [DefaultValue(null)]
        public Image DefaultImage
        {
            get
            {
                return _DefaultImage;
            }
            set
            {
                if (value == _DefaultImage) return;

                _DefaultImage = value;

                UpdateSourceImage();
            }
        }

        #endregion
        #endregion

        #region "Functions"

        #region "Core"

        /// <summary>
        /// Updages the image that will be drawn to current picture.
        /// </summary>
        protected virtual void UpdateSourceImage()
        {
            Image _NewImage;

            // A null image falls back to DefaultImage only while UseDefaultImageOnNull is true;
            // otherwise nothing is drawn.
            if (_Image == null && _UseDefaultImageOnNull)
            {
                _NewImage = _DefaultImage;
            }
            else
            {
                _NewImage = _Image;
            }

            // Compares by reference, so assigning the same Image object again does not restart its
            // animation or reset the zoom.
            if (!ReferenceEquals(_ImageToDraw, _NewImage))
            {
                //Get rid of the previous animation
                if (_ImageToDraw != null && 
                    ImageAnimator.CanAnimate(_ImageToDraw))
                {
                    ImageAnimator.StopAnimate(_ImageToDraw, onAnimate);
                }

                _ImageToDraw = _NewImage;
                // Recomputes the stretch and zoom for the new image. This resets ZoomRatio to the
                // value the current ZoomMode produces.
                ApplyStretchMode();

                if (_ImageToDraw != null && 
                    ImageAnimator.CanAnimate(_ImageToDraw))
                {
                    //Start an animation
                    ImageAnimator.Animate(_ImageToDraw, onAnimate);
                }

                Invalidate();
            }
        }




        /// <summary>
        /// Applies StrectMode setting on source image, then applies ZoomMode as well to take center it.
        /// </summary>
        void ApplyStretchMode()
        {
            if (_ImageToDraw == null) return;

            //Reset calculations first
            _StretchedImageRect.Location = Point.Empty;
            // ApplyZoomMode always ends by calling Zoom with an absolute ratio, so the ratio is
            // reset to 1 here to match the freshly unzoomed rectangle.
            _ZoomRatio = 1f;

            switch (_StretchMode)
            {
                case ImageStretchMode.KeepAspectRatio:
                    // KeepAspectRatio uses the image's own pixel size. StretchToViewerRatio takes
                    // the current view port size, so that image's proportions follow the control's
                    // size at the time of the call.
                    _StretchedImageRect.Size = _ImageToDraw.Size;
                    break;
                case ImageStretchMode.StretchToViewerRatio:
                    _StretchedImageRect.Size = _ViewPort.Size;
                    break;
            }

            _ImageToDrawRect = _StretchedImageRect;

            //NOTE:
            //ApplyZoomMode centers the image.


            ApplyZoomMode();
        }

        /// <summary>Applies ZoomMode on source image rectangle.</summary>
        void ApplyZoomMode()
        {
            if (_ImageToDraw == null) return;

            //1. First center the stretched image in the current client rect
            _ImageToDrawRect.X = (_ViewPort.Width - _ImageToDrawRect.Width) / 2;
            _ImageToDrawRect.Y = (_ViewPort.Height - _ImageToDrawRect.Height) / 2;

            // Every zoom-mode change moves the zoom point back to the centre of the view port,
            // overwriting any ZoomPoint the caller set.
            _ZoomPoint.X = _ViewPort.X + _ViewPort.Width / 2;
            _ZoomPoint.Y = _ViewPort.Y + _ViewPort.Height / 2;

            float _Ratio;
            switch (this._ZoomMode)
            {
                case ImageZoomMode.None:
                    _Ratio = 1F;
                    break;
                case ImageZoomMode.ZoomIfLarger:
                    // These compare against the control's full Width and Height, not the view
                    // port, so the scrollbar area is counted as available space.
                    if (_StretchedImageRect.Width > Width || 
                        _StretchedImageRect.Height > Height)
                    {
                        _Ratio = ImageHelper.GetZoomRatio(_StretchedImageRect.Size, Size, false);
                    }
                    else
                    {
                        _Ratio = 1F;
                    }
                    break;
                case ImageZoomMode.TouchViewerFromInside:
                    _Ratio = ImageHelper.GetZoomRatio(_StretchedImageRect.Size, Size, false);
                    break;
                case ImageZoomMode.TocuhViewerFromOutside:
                    //Calculate zoomed size.
                    Size _ZoomedSize =
                        ImageHelper.GetZoomedSize(_StretchedImageRect.Size, Size, true);

                    //Enlarge the rectangle to use new scrollbar size.
                    if (ShouldHScrollVisible(_ZoomedSize, ClientRectangle, _ScrollMode))
                    {
                        _ZoomedSize.Height -= _HScrollBar.Height;

                        //Fit zoomed size using new scrollbar size.
                        _Ratio = (float)_ZoomedSize.Height / _StretchedImageRect.Height;
                    }
                    else if (ShouldVScrollVisible(_ZoomedSize, ClientRectangle, _ScrollMode))
                    {
                        _ZoomedSize.Width -= _VScrollBar.Width;

                        _Ratio = (float)_ZoomedSize.Width / _StretchedImageRect.Width;
                    }
                    else
                    {
                        _Ratio = (float)_ZoomedSize.Width / _StretchedImageRect.Width;
                    }

                    //Then we know the correct ratio.
                    break;
                default:
                    _Ratio = 1F;
                    break;
            }

            Zoom(_Ratio);
        }

        /// <summary>Zooms centralized image by given zoom ratio.</summary>
        void Zoom(float value)
        {
            float _OldZoom = _ZoomRatio;


            _ZoomRatio = value;


            Rectangle _Rect = Rectangle.Empty;

            // A previous ratio of zero cannot be used as a divisor for scaling, so the rectangle
            // is rebuilt from the stretched size around the zoom point instead of being scaled
            // from the old ratio.
            if (_OldZoom == 0)
            {
                _Rect.X = _ImageToDrawRect.X - _StretchedImageRect.Width / 2;
                _Rect.Y = _ImageToDrawRect.Y - _StretchedImageRect.Height / 2;

                _Rect.Size = _StretchedImageRect.Size;

                _Rect = ImageHelper.GetZoomedRect(_Rect, _ZoomRatio, _ZoomPoint);
            }
            else
            {
                // Scales the current rectangle from the old ratio to the new one around
                // _ZoomPoint, which is in control coordinates. The point under the zoom point
                // stays in place.
                _Rect = ImageHelper.GetZoomedRect(_ImageToDrawRect, _ZoomRatio, _OldZoom, this._ZoomPoint, _StretchedImageRect.Size);
            }


            // Assigning through the property rather than the field resizes the scrollbars and
            // clamps the location.
            ImageRectangle = _Rect;

            //Fire event if zoom was actually changed. It may not have changed due to limits.
            if (_ZoomRatio != _OldZoom)
            {
                OnZoomRatioChanged(EventArgs.Empty);
            }

            Invalidate();
        }

            #region "Paint Image"
            /// <summary>
            /// Update frames, and draw image.
            /// </summary>
            private void onAnimate(object sender, EventArgs e)
            {
                // The animator calls this from its own thread. Invalidate only marks the control
                // for repainting, and the frame is advanced by UpdateFrames inside OnPaint.
                Invalidate();
            }

            /// <summary>Draws source image rectangle into control's ClientRectangle.</summary>
            protected override void OnPaint(PaintEventArgs pe)
            {
                base.OnPaint(pe);

                if (_ImageToDraw != null)
                {
                    //Verify that the image animator is using the current frame, if it's an animated image.
                    ImageAnimator.UpdateFrames();

                    //Create a new region.
                    Region _Region = new Region(_ViewPort);

                    //Using the new region; the graphics keeps its own copy of it
                    pe.Graphics.Clip = _Region;
                    _Region.Dispose();

                    //First try new settings on graphics.
                    //If fails then revert back.
                    try 
                    {
                        //Use new CompositingQuality
                        pe.Graphics.CompositingQuality = _CompositingQuality;
                    } catch 
                    {
                        //Otherwise
                        //Change back to old value.
                        CompositingQuality = _OldCompositingQuality;
                    }

                    try 
                    {
                        //Use new InterpolationMode
                        pe.Graphics.InterpolationMode = _InterpolationMode;
                    } catch 
                    {
                        //Otherwise
                        //Change back to old value.
                        InterpolationMode = _OldInterpolationMode;
                    }

                    //Draw the image
                    pe.Graphics.DrawImage(_ImageToDraw, _ImageToDrawRect);
                }
            }
            #endregion

        #region "Utils"
        #region "Scrolling"

            /// <summary>
            /// Determines wether scrollbars should be visible or not.
            /// </summary>
            protected override void OnResize(EventArgs e)
            {
                base.OnResize(e);

                // The view port size is captured before the resize. Afterwards the location is
                // shifted by the change in size, so for example shrinking the view by 40 pixels
                // moves the location 40 further right.
                Size _OldSize = _ViewPort.Size;

                UpdateViewPortAndScrolls();

                Point _Location = ViewPortLocation;

                _Location.X += _OldSize.Width - _ViewPort.Width;
                _Location.Y += _OldSize.Height - _ViewPort.Height;

                ViewPortLocation = _Location;

                Invalidate();
            }

            /// <summary>Updates ViewPortRectangle and scrollbars.</summary>
            void UpdateViewPortAndScrolls()
            {
                // Starts again from the full client area every time; the Show*IfNeeded calls
                // subtract scrollbar sizes from it, so skipping this reset would shrink the view
                // port on every call.
                _ViewPort = ClientRectangle;
                
                // Uses the non-short-circuit '&' so both helpers always run and both scrollbars
                // get their Visible state set. If only the vertical bar appears, the narrower view
                // port can make a horizontal bar needed too, so the horizontal check runs a second
                // time. Each extra pass shrinks _ViewPort again, so this depends on _ViewPort
                // having been reset from ClientRectangle just above.
                if (!ShowHScrollIfNeeded() & ShowVScrollIfNeeded())
                {
                    ShowHScrollIfNeeded();
                }


                _HScrollBar.Left = _ViewPort.X;
                _HScrollBar.Top = _ViewPort.Bottom;
                _HScrollBar.Width = _ViewPort.Width;
                // In right-to-left layout the bar is placed to the left of the view port, which
                // ShowVScrollIfNeeded has already moved right by the bar's width.
                if (RightToLeft == RightToLeft.Yes)
                    _VScrollBar.Left = _ViewPort.X - _VScrollBar.Width;
                else
                    _VScrollBar.Left = _ViewPort.Right;

                _VScrollBar.Top = _ViewPort.Y;
                _VScrollBar.Height = _ViewPort.Height;
            
                // The scroll range is the absolute image size, so a flipped (negative-size)
                // rectangle scrolls like a normal one. WinForms only lets Value reach Maximum -
                // LargeChange + 1, so with an image 1000 wide and a view port 400 wide the top
                // value is 601.
                _HScrollBar.Minimum = 0;
                _HScrollBar.Maximum = Math.Abs(_ImageToDrawRect.Width);
                _HScrollBar.LargeChange = _ViewPort.Width;

                _VScrollBar.Minimum = 0;
                _VScrollBar.Maximum = Math.Abs(_ImageToDrawRect.Height);
                _VScrollBar.LargeChange = _ViewPort.Height;
            }

            /// <summary>Updates ViewPortRectangle and X scollbar.</summary>
            bool ShowHScrollIfNeeded()
            {
                bool _ShouldShow;

                _ShouldShow = ShouldHScrollVisible(
                    _ImageToDrawRect.Size, _ViewPort, _ScrollMode);

                if (_ShouldShow)
                {
                    // The height never goes below 1, so later centring and LargeChange never work
                    // with zero or negative view port sizes.
                    _ViewPort.Height -= _HScrollBar.Height;

                    if (_ViewPort.Height < 1)
                    {
                        _ViewPort.Height = 1;
                    }
                }

                _HScrollBar.Enabled = _ShouldShow;
                _HScrollBar.Visible = _ShouldShow;

                return _ShouldShow;
            }

            /// <summary>Updates ViewPortRectangle and Y scollbar.</summary>
            bool ShowVScrollIfNeeded() 
            {
                bool _ShouldShow;

                _ShouldShow = ShouldVScrollVisible(
                    _ImageToDrawRect.Size, _ViewPort, _ScrollMode);

                if (_ShouldShow)
                {
                    _ViewPort.Width -= _VScrollBar.Width;

                    if (_ViewPort.Width < 1)
                    {
                        _ViewPort.Width = 1;
                    }

                    // In right-to-left layout the vertical bar sits on the left, so the view port
                    // starts just after it.
                    if (RightToLeft == RightToLeft.Yes)
                        _ViewPort.X = _VScrollBar.Width;
                }

                _VScrollBar.Enabled = _ShouldShow;
                _VScrollBar.Visible = _ShouldShow;

                return _ShouldShow;
            }

            /// <summary>
            /// Determines wether horizontal scrollbar should be visible or not.
            /// </summary>
            protected virtual bool ShouldHScrollVisible(Size imageRect, Rectangle viewPortRect, ImageBoxScrollBarMode scrollMode)
            {
                // Automatic compares the absolute image width, so a rectangle with negative width
                // is measured by its size.
                return scrollMode == ImageBoxScrollBarMode.Always || scrollMode == ImageBoxScrollBarMode.Automatic && Math.Abs(imageRect.Width) > viewPortRect.Width;
            }

            /// <summary>
            /// Determines wether vertical scrollbar should be visible or not.
            /// </summary>
            protected virtual bool ShouldVScrollVisible(Size imageRect, Rectangle viewPortRect, ImageBoxScrollBarMode scrollMode)
            {
                return scrollMode == ImageBoxScrollBarMode.Always || scrollMode == ImageBoxScrollBarMode.Automatic && Math.Abs(imageRect.Height) > viewPortRect.Height;
            }

        #endregion
        #endregion

        #region "Mouse"

            /// <summary>Handles MouseDown event to store point.</summary>
            protected override void OnMouseDown(MouseEventArgs e)
            {
                _DownPoint = e.Location;

                base.OnMouseDown(e);
            }

            /// <summary>Handles MouseMove event to scroll image.</summary>
            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);

                // Ignores moves that stay on the press point. _DownPoint is updated after each
                // step, so every offset is taken from the last position, not from where the press
                // began.
                if (e.Button == MouseButtons.Left && e.Location != _DownPoint)
                {
                    Cursor = Cursors.Hand;

                    // Dragging right gives a negative difference, which lowers the view port
                    // location, so the image follows the mouse.
                    int _XDiff = _DownPoint.X - e.X;
                    int _YDiff = _DownPoint.Y - e.Y;

                    Point _Point = ViewPortLocation;
                    _Point.Offset(_XDiff, _YDiff);

                    ViewPortLocation = _Point;

                    _DownPoint = e.Location;
                }
            }

            /// <summary>Returns cursor back to normal on MouseUp.</summary>
            protected override void OnMouseUp(MouseEventArgs e)
            {
                Cursor = Cursors.Default;
                base.OnMouseUp(e);
            }

            /// <summary>Focuses the control.</summary>
            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);

                if (!Focused)
                    Focus();
            }
            #endregion

        #region "Control Events"

            /// <summary>Updates the view port and scrollbars on RTL changed.</summary>
            protected override void OnRightToLeftChanged(EventArgs e)
            {
                base.OnRightToLeftChanged(e);

                UpdateViewPortAndScrolls();
            }
            #endregion

        #region "Aliases"
            /// <summary>Scrolls the view port vertically to the vertical scrollbar's value.</summary>
            void _VScrollBar_ValueChanged(object sender, EventArgs e)
            {
                // Only the vertical part is replaced, so the current horizontal location,
                // including a centred negative X, is kept.
                Point _Point = ViewPortLocation;
                _Point.Y = _VScrollBar.Value;

                ViewPortLocation = _Point;
            }

            /// <summary>Scrolls the view port horizontally to the horizontal scrollbar's value.</summary>
            void _HScrollBar_ValueChanged(object sender, EventArgs e)
            {
                Point _Point = ViewPortLocation;
                _Point.X = _HScrollBar.Value;

                ViewPortLocation = _Point;
            }

            #endregion
        #endregion
        #endregion

        #region "On Event functions (Virtual/Overrided)"

            /// <summary>
            /// Used to optionally override or inherit events' functionalities in derived classes, 
            /// without affecting connected event handlers functionality.
            /// </summary>
            /// <remarks>
            /// It's recommended to inherit the event parent's functionality
            /// when overriding this method.
            /// </remarks>
            /// <param name="e"></param>
            protected virtual void OnImageChanged(EventArgs e)
            {
                var _event = ImageChanged;
                if (_event != null)
                    _event(this, e);

                // Repaints after the handlers run, so any handler changes appear in the same
                // repaint.
                Invalidate();
            }

            /// <summary>See OnImageChanged.</summary>
            /// <param name="e"></param>
            protected virtual void OnZoomRatioChanged(EventArgs e)
            {
                var _event = ZoomRatioChanged;
                if (_event != null)
                    _event(this, e);
            }

            /// <summary>See OnImageChanged.</summary>
            /// <param name="e"></param>
            protected virtual void OnZoomModeChanged(EventArgs e)
            {
                var _event = ZoomModeChanged;
                if (_event != null)
                    _event(this, e);
            }

            /// <summary>See OnImageChanged.</summary>
            /// <param name="e"></param>
            protected virtual void OnStretchModeChanged(EventArgs e)
            {
                var _event = StretchModeChanged;
                if (_event != null)
                    _event(this, e);
            }

            /// <summary>See OnImageChanged.</summary>
            /// <param name="e"></param>
            protected virtual void OnViewPortLocationChanged(EventArgs e)
            {
                var _event = ViewPortLocationChanged;
                if (_event != null)
                    _event(this, e);
            }


            /// <summary>See OnImageChanged.</summary>
            /// <param name="e"></param>
            protected virtual void OnInterpolationModeChanged(EventArgs e)
            {
                var _event = InterpolationModeChanged;
                if (_event != null)
                    _event(this, e);
            }

            /// <summary>See OnImageChanged.</summary>
            /// <param name="e"></param>
            protected virtual void OnCompositingQualityChanged(EventArgs e)
            {
                var _event = CompositingQualityChanged;
                if (_event != null)
                    _event(this, e);
            }

            #endregion
}
#pragma warning restore 67
}
