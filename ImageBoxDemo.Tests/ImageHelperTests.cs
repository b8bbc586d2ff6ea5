using System.Drawing;
using Pririlor.Controls.Helpers;
using Xunit;

namespace ImageBoxDemo.Tests
{
    /// <summary>The zoom and rectangle math, on the worked examples of its comments.</summary>
    public class ImageHelperTests
    {
        [Fact]
        public void Job21_ZoomedSizesAndRatiosFitInsideOrCoverTheTarget()
        {
            var image = new Size(400, 200);
            var target = new Size(100, 100);

            Assert.Equal(new Size(100, 50), image.GetZoomedSize(target, false));
            Assert.Equal(new Size(200, 100), image.GetZoomedSize(target, true));
            Assert.Equal(0.25f, image.GetZoomRatio(target, false));
            Assert.Equal(0.5f, image.GetZoomRatio(target, true));
            // A tall image limits by its height instead.
            Assert.Equal(new Size(50, 100), new Size(200, 400).GetZoomedSize(target, false));
            Assert.Equal(0.5f, new Size(200, 400).GetZoomRatio(target, true));
            // Casting truncates toward zero.
            Assert.Equal(new Size(1, 1), new Size(3, 3).GetZoomedSize(0.5f));
            using (var bitmap = new Bitmap(400, 200))
            {
                Assert.Equal(new Size(100, 50), bitmap.GetZoomedSize(target));
                using (Image thumbnail = bitmap.GetThumbnailImage(target, () => false, System.IntPtr.Zero))
                    Assert.Equal(new Size(100, 50), thumbnail.Size);
            }
        }

        [Fact]
        public void ZoomedRectanglesKeepTheZoomPointInPlace()
        {
            var rect = new Rectangle(0, 0, 10, 10);

            // Ratio 2 at (10,10): X is 20, plus 1 for a positive width, so the rect moves by -11.
            Assert.Equal(new Rectangle(-11, -11, 20, 20), rect.GetZoomedRect(2f, new Point(10, 10)));
            // From ratio 2 to 4 every value doubles.
            Assert.Equal(new Rectangle(-11, -11, 20, 20), rect.GetZoomedRect(4f, 2f, new Point(10, 10)));
            // The size comes from the original size, the position from the current rect.
            Assert.Equal(new Rectangle(9, 9, 12, 8), new Rectangle(10, 10, 99, 99).GetZoomedRect(4f, 2f, new Point(10, 10), new Size(3, 2)));
            // A delta of 0.1 grows a 100-wide original by 10.
            var original = new Rectangle(0, 0, 100, 50);
            Assert.Equal(new Rectangle(0, 0, 110, 55), original.GetZoomedRect(original, 0.1f));
            Assert.Equal(new Rectangle(-11, -11, 110, 55), original.GetZoomedRect_TEMP(original, 0.1f, new Point(100, 100)));
            // Negative or zero extents get no extra pixel.
            Assert.Equal(new Rectangle(-10, -10, -20, 0), new Rectangle(0, 0, -10, 0).GetZoomedRect(2f, new Point(10, 10)));
        }

        [Fact]
        public void AbsoluteEdgesOfNegativeSizes()
        {
            var flipped = new Rectangle(50, 60, -20, -30);
            var plain = new Rectangle(50, 60, 20, 30);

            Assert.Equal(new Point(30, 30), flipped.AbsoluteLocation());
            Assert.Equal(50, flipped.AbsoluteRight());
            Assert.Equal(60, flipped.AbsoluteBottom());
            Assert.Equal(new Point(50, 60), plain.AbsoluteLocation());
            Assert.Equal(70, plain.AbsoluteRight());
            Assert.Equal(90, plain.AbsoluteBottom());
            // Left 30 with width -20 puts X at 50, so that X + Width lands on 30.
            Assert.Equal(flipped, new Rectangle(0, 0, -20, -30).SetAbsoluteLocation(new Point(30, 30)));
            Assert.Equal(plain, new Rectangle(0, 0, 20, 30).SetAbsoluteLocation(new Point(50, 60)));
        }
    }
}
