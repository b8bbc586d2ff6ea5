/*
 * Tests the ImageBox control alone, each test on a new 400x300 box placed on a Form that is shown
 * before the test body runs. Tests set the control's properties directly, count the change events
 * they raise, and check the layout through ImageRectangle, ViewPortRectangle and the two
 * scrollbars found among the box's child controls. Painted renders the control into a bitmap so
 * that drawn colours can be read, and Dispose tears the host down, and the box with it, after each
 * test.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Pririlor.Controls;
using Xunit;

namespace ImageBoxDemo.Tests
{
    /// <summary>The control's jobs, on a 400x300 ImageBox in a shown window.</summary>
    public class ImageBoxTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own host and box.
        /// </summary>
        readonly Form _Host = new Form();
        readonly ImageBox _Box = new ImageBox { Size = new Size(400, 300) };

        public ImageBoxTests()
        {
            _Host.Controls.Add(_Box);
            // Showing the host gives the box a handle and a laid-out size before any test code
            // runs.
            _Host.Show();
        }

        public void Dispose()
        {
            // Disposing the form also disposes the controls it holds, the box among them.
            _Host.Dispose();
        }

        /// <summary>
        /// Single requires exactly one horizontal bar among the box's child controls; the next line
        /// does the same for the vertical one.
        /// </summary>
        HScrollBar HBar => _Box.Controls.OfType<HScrollBar>().Single();
        VScrollBar VBar => _Box.Controls.OfType<VScrollBar>().Single();

        static Bitmap Solid(int width, int height, Color color)
        {
            // The caller owns the returned bitmap; only the Graphics used to fill it is disposed
            // here.
            var bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(color);
            return bitmap;
        }

        Color Painted(int x, int y)
        {
            using (var shot = new Bitmap(_Box.Width, _Box.Height))
            {
                // Renders the whole control as it is painted now, so a pixel read reflects the
                // image, the default image or the back colour.
                _Box.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                return shot.GetPixel(x, y);
            }
        }

        [Fact]
        public void Job14_ShowsTheImageOrTheDefaultImage()
        {
            int changed = 0;
            _Box.ImageChanged += (s, e) => changed++;
            _Box.DefaultImage = Solid(20, 10, Color.Red);
            // With no Image set, the default image is what is painted at the centre 200,150.
            Assert.Equal(Color.Red.ToArgb(), Painted(200, 150).ToArgb());

            _Box.Image = Solid(40, 30, Color.Blue);
            Assert.Equal(1, changed);
            // 40x30 is centred: (400 - 40) / 2 = 180 and (300 - 30) / 2 = 135.
            Assert.Equal(new Rectangle(180, 135, 40, 30), _Box.ImageRectangle);
            Assert.Equal(Color.Blue.ToArgb(), Painted(200, 150).ToArgb());

            _Box.Image = null;
            // Setting null also counts as a change.
            Assert.Equal(2, changed);
            Assert.Equal(Color.Red.ToArgb(), Painted(200, 150).ToArgb());
            _Box.UseDefaultImageOnNull = false;
            // With the default image turned off for null, only the back colour is painted.
            Assert.Equal(_Box.BackColor.ToArgb(), Painted(200, 150).ToArgb());
        }
        [Fact]
        public void Job15_ZoomRatioZoomsAroundTheZoomPoint()
        {
            int modeChanged = 0, ratioChanged = 0;
            _Box.ZoomModeChanged += (s, e) => modeChanged++;
            _Box.ZoomRatioChanged += (s, e) => ratioChanged++;
            _Box.Image = new Bitmap(800, 600);
            // The default zoom mode shrinks 800x600 into 400x300 at ratio 0.5.
            Assert.Equal(0.5f, _Box.ZoomRatio);

            _Box.ZoomMode = ImageZoomMode.None;
            // No zoom resets the ratio to 1 and the zoom point to the centre of 400x300.
            Assert.Equal(1f, _Box.ZoomRatio);
            Assert.Equal(new Point(200, 150), _Box.ZoomPoint);
            var under = new Point(100, 100);
            PointF pixel = new PointF(under.X - _Box.ImageRectangle.X, under.Y - _Box.ImageRectangle.Y);
            _Box.ZoomPoint = under;
            _Box.ZoomRatio = 2f;

            Assert.Equal(1, modeChanged);
            // Three ratio changes: 0.5 when the image is set, 1 for no zoom, 2 set here.
            Assert.Equal(3, ratioChanged);
            Assert.Equal(new Size(1600, 1200), _Box.ImageRectangle.Size);
            // The image pixel under 100,100 is the same at ratio 2, within one pixel of rounding.
            Assert.Equal(pixel.X, (under.X - _Box.ImageRectangle.X) / 2f, 1.0);
            Assert.Equal(pixel.Y, (under.Y - _Box.ImageRectangle.Y) / 2f, 1.0);
        }

        [Theory]
        [InlineData(ImageZoomMode.None, 100, 50, 100, 50)]
        [InlineData(ImageZoomMode.ZoomIfLarger, 100, 50, 100, 50)]
        [InlineData(ImageZoomMode.ZoomIfLarger, 800, 300, 400, 150)]
        [InlineData(ImageZoomMode.TouchViewerFromInside, 100, 50, 400, 200)]
        [InlineData(ImageZoomMode.TouchViewerFromInside, 50, 600, 25, 300)]
        public void ZoomModesFitTheImageInsideTheViewer(ImageZoomMode mode, int width, int height, int zoomedWidth, int zoomedHeight)
        {
            _Box.ZoomMode = mode;
            _Box.Image = new Bitmap(width, height);

            // For example 800x300 under zoom if larger takes the smaller of 400 / 800 and 300 /
            // 300, 0.5, giving 400x150; 50x600 touching from inside takes 0.5 too, giving 25x300.
            Assert.Equal(new Size(zoomedWidth, zoomedHeight), _Box.ImageRectangle.Size);
            // Centred in the viewer.
            Assert.Equal(new Point((400 - zoomedWidth) / 2, (300 - zoomedHeight) / 2), _Box.ImageRectangle.Location);
        }

        [Theory]
        [InlineData(100, 50)]
        [InlineData(50, 100)]
        [InlineData(80, 60)]
        public void TouchViewerFromOutsideCoversTheViewPortBesideItsScrollbar(int width, int height)
        {
            _Box.ZoomMode = ImageZoomMode.TocuhViewerFromOutside;
            _Box.Image = new Bitmap(width, height);
            Size image = _Box.ImageRectangle.Size;
            Size viewer = _Box.ViewPortRectangle.Size;

            // One side touches the view port, give or take the pixel lost in rounding; the other
            // reaches past it only where its scrollbar shows.
            Assert.True(Math.Abs(image.Width - viewer.Width) <= 1 || Math.Abs(image.Height - viewer.Height) <= 1);
            Assert.True(image.Width >= viewer.Width - 1 && image.Height >= viewer.Height - 1);
            Assert.Equal(image.Width > viewer.Width, HBar.Visible);
            Assert.Equal(image.Height > viewer.Height, VBar.Visible);
        }

        [Fact]
        public void Job16_StretchModeStretchesToTheViewerOrKeepsTheAspectRatio()
        {
            int changed = 0;
            _Box.StretchModeChanged += (s, e) => changed++;
            _Box.ZoomMode = ImageZoomMode.None;
            _Box.Image = new Bitmap(100, 50);

            _Box.StretchMode = ImageStretchMode.StretchToViewerRatio;
            // Stretching fills the whole 400x300 from 0,0, ignoring the 2:1 shape.
            Assert.Equal(new Rectangle(0, 0, 400, 300), _Box.ImageRectangle);
            _Box.StretchMode = ImageStretchMode.KeepAspectRatio;
            // Keeping the aspect ratio at no zoom puts 100x50 back centred at 150,125.
            Assert.Equal(new Rectangle(150, 125, 100, 50), _Box.ImageRectangle);
            Assert.Equal(2, changed);
        }

        [Fact]
        public void Job17_ScrollbarsAndDraggingMoveTheViewPort()
        {
            _Box.ZoomMode = ImageZoomMode.None;
            _Box.Image = new Bitmap(1000, 200);
            // 1000 wide exceeds 400, so the horizontal bar shows; 200 high still fits after the
            // bar takes its height.
            Assert.True(HBar.Visible);
            Assert.False(VBar.Visible);
            Assert.Equal(new Rectangle(0, 0, 400, 300 - HBar.Height), _Box.ViewPortRectangle);

            // The bar's value is the view port's X, and the image is drawn that far left.
            HBar.Value = 100;
            Assert.Equal(100, _Box.ViewPortLocation.X);
            Assert.Equal(new Point(-100, _Box.ImageRectangle.Y), _Box.ImageRectangle.Location);

            // Dragging 30 pixels left with the left button scrolls 30 further right.
            Ui.Raise(_Box, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 200, 100, 0));
            Ui.Raise(_Box, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 190, 100, 0));
            Ui.Raise(_Box, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 170, 100, 0));
            // Two moves of 10 and 20 to the left add up to 30, so the X grows from 100 to 130 and
            // the bar follows.
            Assert.Equal(130, _Box.ViewPortLocation.X);
            Assert.Equal(130, HBar.Value);
            Ui.Raise(_Box, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 100, 100, 0));
            // Moving with no button pressed does not drag.
            Assert.Equal(130, _Box.ViewPortLocation.X);
        }

        [Fact]
        public void ViewPortLocationIsClampedToTheImageAndCentresWhatFits()
        {
            _Box.ZoomMode = ImageZoomMode.None;
            _Box.Image = new Bitmap(1000, 200);
            // Where the 200-high image fits the view port, the Y is held at the centring offset
            // whatever is asked.
            int centredY = (200 - _Box.ViewPortRectangle.Height) / 2;

            _Box.ViewPortLocation = new Point(-50, 40);
            // A negative X is raised to 0, and the asked Y of 40 gives way to the centred one.
            Assert.Equal(new Point(0, centredY), _Box.ViewPortLocation);
            // Value reaches Maximum - LargeChange + 1: 1000 - 400 + 1.
            _Box.ViewPortLocation = new Point(5000, 0);
            Assert.Equal(new Point(601, centredY), _Box.ViewPortLocation);
            // The image is drawn at the negative of the view port location.
            Assert.Equal(new Point(-601, -centredY), _Box.ImageRectangle.Location);
        }

        [Theory]
        [InlineData(ImageBoxScrollBarMode.Never, 1000, 1000, false, false)]
        [InlineData(ImageBoxScrollBarMode.Automatic, 400, 300, false, false)]
        [InlineData(ImageBoxScrollBarMode.Automatic, 401, 200, true, false)]
        [InlineData(ImageBoxScrollBarMode.Automatic, 200, 301, false, true)]
        // The vertical bar narrows the view port, so a 395-wide image then needs the other bar too.
        [InlineData(ImageBoxScrollBarMode.Automatic, 395, 301, true, true)]
        [InlineData(ImageBoxScrollBarMode.Always, 10, 10, true, true)]
        public void ScrollModeDecidesWhichScrollbarsShow(ImageBoxScrollBarMode mode, int width, int height, bool horizontal, bool vertical)
        {
            _Box.ZoomMode = ImageZoomMode.None;
            _Box.Image = new Bitmap(width, height);
            _Box.ScrollMode = mode;

            // For example 401x200 under automatic shows only the horizontal bar, since 200 still
            // fits once that bar takes its height.
            Assert.Equal(horizontal, HBar.Visible);
            Assert.Equal(vertical, VBar.Visible);
            // Each visible bar takes its width or height from the view port.
            Assert.Equal(400 - (vertical ? VBar.Width : 0), _Box.ViewPortRectangle.Width);
            Assert.Equal(300 - (horizontal ? HBar.Height : 0), _Box.ViewPortRectangle.Height);
        }

        [Fact]
        public void Job18_QualitySettingsRaiseTheirEventsOnce()
        {
            int interpolation = 0, compositing = 0;
            _Box.InterpolationModeChanged += (s, e) => interpolation++;
            _Box.CompositingQualityChanged += (s, e) => compositing++;
            _Box.Image = Solid(40, 30, Color.Blue);

            _Box.InterpolationMode = InterpolationMode.NearestNeighbor;
            // Setting the same value again must not raise the event again.
            _Box.InterpolationMode = InterpolationMode.NearestNeighbor;
            _Box.CompositingQuality = CompositingQuality.HighSpeed;
            _Box.CompositingQuality = CompositingQuality.HighSpeed;

            Assert.Equal(1, interpolation);
            Assert.Equal(1, compositing);
            // Changing the quality settings still paints the image at the centre.
            Assert.Equal(Color.Blue.ToArgb(), Painted(200, 150).ToArgb());
            Assert.Equal(InterpolationMode.NearestNeighbor, _Box.InterpolationMode);
            Assert.Equal(CompositingQuality.HighSpeed, _Box.CompositingQuality);
        }

        [Fact]
        public void Job19_AnimatedImagesPlay()
        {
            // Two 2x2 frames, red then blue, 50 ms each, looping.
            var gif = (Bitmap)Image.FromStream(new System.IO.MemoryStream(Convert.FromBase64String(
                "R0lGODlhAgACAPAAAP8AAAAAACH5BAAFAAAAIf8LTkVUU0NBUEUyLjADAQAAACwAAAAAAgACAAACAoRRACH5BAAFAAAALAAAAAACAAIAgAAA/wAAAAIChFEAOw==")));
            _Box.Image = gif;
            // Collects the distinct colours read at pixel 0,0 as the frames change.
            var seen = new System.Collections.Generic.HashSet<int>();

            // Up to 40 reads 25 ms apart, about one second, stopping once two colours have been
            // seen.
            for (int i = 0; i < 40 && seen.Count < 2; i++)
            {
                System.Threading.Thread.Sleep(25);
                // Lets pending messages run between reads.
                Application.DoEvents();
                seen.Add(gif.GetPixel(0, 0).ToArgb());
            }

            // As ints, red is -65536 and blue is -16776961, so descending order puts red first.
            Assert.Equal(new[] { Color.Red.ToArgb(), Color.Blue.ToArgb() }, seen.OrderByDescending(c => c));
            // The image is taken off the box before the test ends.
            _Box.Image = null;
        }

        [Fact]
        public void Job20_RightToLeftPutsTheVerticalScrollbarOnTheLeft()
        {
            _Box.ZoomMode = ImageZoomMode.None;
            // 100 wide fits but 1000 high does not, so only the vertical bar shows.
            _Box.Image = new Bitmap(100, 1000);

            _Box.RightToLeft = RightToLeft.Yes;

            Assert.Equal(0, VBar.Left);
            // The view port starts just right of the bar and keeps the full height of 300, since
            // no horizontal bar shows.
            Assert.Equal(new Rectangle(VBar.Width, 0, 400 - VBar.Width, 300), _Box.ViewPortRectangle);
        }
    }
}
