/*
 * Static extension helpers that fit image sizes into a target box, scale rectangles by a zoom
 * ratio and keep a zoom point roughly fixed while doing so, and read or set the edges of
 * rectangles whose width or height may be negative. The GetZoomedSize and GetZoomRatio overloads
 * share one choice of fitting axis, while the GetZoomedRect overloads that take a zoomPoint first
 * scale the rectangle through a matching overload without one and then shift it. Every method
 * works on value copies of Size, Rectangle and Point and returns a new value.
 */
using System.Drawing;

namespace Pririlor.Controls.Helpers
{
    public static class ImageHelper
    {
        public static Image GetThumbnailImage(
            this Image image, Size targetSize, Image.GetThumbnailImageAbort callback, System.IntPtr callbackData)
        {
            // The call passes ints, so it binds to the instance Image.GetThumbnailImage rather
            // than to this extension, and the thumbnail keeps the image's aspect ratio inside
            // targetSize.
            var size = GetZoomedSize(image.Size, targetSize, false);

            return image.GetThumbnailImage(
                size.Width, size.Height, callback, callbackData);
        }

        public static Size GetZoomedSize(this Image image, Size target)
        {
            return GetZoomedSize(image.Size, target, false);
        }

        /// <summary>
        /// With touchTargetFromOutside false the result fits inside target, and with true it covers
        /// target. For a 400x200 image and a 100x100 target, false gives 100x50 and true gives
        /// 200x100.
        /// </summary>
        public static Size GetZoomedSize(this Size image, Size target, bool touchTargetFromOutside)
        {
            var size = Size.Empty;

            var heightRatio = (float)image.Height / target.Height;
            var widthRatio = (float)image.Width / target.Width;

            // The XOR flips the chosen axis, so that outside fitting matches the shorter relative
            // side instead of the longer one.
            if ((widthRatio > heightRatio) ^ touchTargetFromOutside)
            {
                size.Width = target.Width;
                // Integer multiplication before division, so the result is truncated toward zero.
                size.Height = image.Height * target.Width / image.Width;
            }
            else
            {
                size.Height = target.Height;
                size.Width = image.Width * target.Height / image.Height;
            }

            return size;
        }

        /// <summary>
        /// Each side is cast with (int), which truncates, so 101x51 at 0.5 becomes 50x25.
        /// </summary>
        public static Size GetZoomedSize(this Size size, float zoomRatio)
        {
            size.Width = (int)(size.Width * zoomRatio);
            size.Height = (int)(size.Height * zoomRatio);

            return size;
        }

        /// <summary>
        /// Gives the factor that GetZoomedSize would apply, as 1 over the chosen ratio. A 400x200
        /// size with a 100x100 target gives 0.25 when fitting inside and 0.5 when fitting outside.
        /// </summary>
        public static float GetZoomRatio(this Size size, Size target, bool touchTargetFromOutside)
        {
            float zoomRatio;

            var heightRatio = (float)size.Height / target.Height;
            var widthRatio = (float)size.Width / target.Width;

            if ((widthRatio > heightRatio) ^ touchTargetFromOutside)
            {
                zoomRatio = 1 / widthRatio;
            }
            else
            {
                zoomRatio = 1 / heightRatio;
            }

            return zoomRatio;
        }

        public static Rectangle GetZoomedRect(
            this Rectangle rect, float zoomRatio, Point zoomPoint)
        {
            rect = GetZoomedRect(rect, zoomRatio);
            // This is where zoomPoint lands after scaling. For rect (0,0,100,100), zoomRatio 2 and
            // zoomPoint (10,10), the rect becomes (0,0,200,200) and X becomes 20, then 21.
            var X = (int)(zoomRatio * zoomPoint.X);
            var Y = (int)(zoomRatio * zoomPoint.Y);

            // The extra pixel is added only when the scaled size is positive.
            if (rect.Width > 0) X++;
            if (rect.Height > 0) Y++;

            // 실제 이미지가 움직이는 길이를 계산한 후, zoomPoint쪽으로 이미지를 움직임
            rect.Offset(zoomPoint.X - X, zoomPoint.Y - Y);

            return rect;
        }

        public static Rectangle GetZoomedRect(
            this Rectangle rect, float newZoomRatio, float oldZoomRatio, Point zoomPoint)
        {
            rect = GetZoomedRect(rect, newZoomRatio, oldZoomRatio);
            // The scale is relative, newZoomRatio divided by oldZoomRatio, so rect and zoomPoint
            // are taken to be already at oldZoomRatio.
            var X = (int)(newZoomRatio * zoomPoint.X / oldZoomRatio);
            var Y = (int)(newZoomRatio * zoomPoint.Y / oldZoomRatio);

            if (rect.Width > 0) X++;
            if (rect.Height > 0) Y++;

            // 실제 이미지가 움직이는 길이를 계산한 후, zoomPoint쪽으로 이미지를 움직임
            rect.Offset(zoomPoint.X - X, zoomPoint.Y - Y);

            return rect;
        }

        public static Rectangle GetZoomedRect(
            this Rectangle rect, float newZoomRatio, float oldZoomRatio, Point zoomPoint,
            Size originalSize)
        {
            // Unlike the overload above, the width and height come from originalSize times
            // newZoomRatio rather than from rescaling the current rect.
            rect = GetZoomedRect(rect, newZoomRatio, oldZoomRatio, originalSize);
            var X = (int)(newZoomRatio * zoomPoint.X / oldZoomRatio);
            var Y = (int)(newZoomRatio * zoomPoint.Y / oldZoomRatio);

            if (rect.Width > 0) X++;
            if (rect.Height > 0) Y++;

            // 실제 이미지가 움직이는 길이를 계산한 후, zoomPoint쪽으로 이미지를 움직임
            rect.Offset(zoomPoint.X - X, zoomPoint.Y - Y);

            return rect;
        }

        public static Rectangle GetZoomedRect_TEMP(
            this Rectangle rect, Rectangle originalRect, float zoomDelta, Point zoomPoint)
        {
            // The rect grows by zoomDelta times originalRect, and the zoom point moves by
            // zoomDelta of its own coordinates.
            rect = GetZoomedRect(rect, originalRect, zoomDelta);
            var X = zoomPoint.X + (int)(zoomPoint.X * zoomDelta);
            var Y = zoomPoint.Y + (int)(zoomPoint.Y * zoomDelta);

            if (rect.Width > 0) X++;
            if (rect.Height > 0) Y++;

            // 실제 이미지가 움직이는 길이를 계산한 후, zoomPoint쪽으로 이미지를 움직임
            rect.Offset(zoomPoint.X - X, zoomPoint.Y - Y);

            return rect;
        }

        public static Rectangle GetZoomedRect(this Rectangle rect, float zoomRatio)
        {
            rect.X = (int)(zoomRatio * rect.X);
            rect.Y = (int)(zoomRatio * rect.Y);
            rect.Width = (int)(zoomRatio * rect.Width);
            rect.Height = (int)(zoomRatio * rect.Height);

            return rect;
        }

        public static Rectangle GetZoomedRect(
            this Rectangle rect, float newZoomRatio, float oldZoomRatio)
        {
            rect.X = (int)(newZoomRatio * rect.X / oldZoomRatio);
            rect.Y = (int)(newZoomRatio * rect.Y / oldZoomRatio);
            rect.Width = (int)(newZoomRatio * rect.Width / oldZoomRatio);
            rect.Height = (int)(newZoomRatio * rect.Height / oldZoomRatio);

            return rect;
        }

        public static Rectangle GetZoomedRect(
            this Rectangle rect, float newZoomRatio, float oldZoomRatio, Size originalSize)
        {
            rect.X = (int)(newZoomRatio * rect.X / oldZoomRatio);
            rect.Y = (int)(newZoomRatio * rect.Y / oldZoomRatio);
            // Only the position is scaled relatively. The size is rebuilt from originalSize, so
            // truncation from earlier zoom steps does not carry into it.
            rect.Width = (int)(newZoomRatio * originalSize.Width);
            rect.Height = (int)(newZoomRatio * originalSize.Height);

            return rect;
        }

        /// <summary>
        /// The values are added to rect, not assigned. A delta of 0.1 with originalRect width 200
        /// adds 20 to the width.
        /// </summary>
        public static Rectangle GetZoomedRect(this Rectangle rect, Rectangle originalRect, float zoomDelta)
        {
            rect.X += (int)(zoomDelta * originalRect.X);
            rect.Y += (int)(zoomDelta * originalRect.Y);
            rect.Width += (int)(zoomDelta * originalRect.Width);
            rect.Height += (int)(zoomDelta * originalRect.Height);

            return rect;
        }

        #region Absolute Point

        public static Point AbsoluteLocation(this Rectangle rect)
            => new Point(AbsoluteLeft(rect), AbsoluteTop(rect));

        /// <summary>
        /// The location given is the smaller corner. With Width -20 and absolute X 30, X becomes
        /// 50, so Right, the left edge, is 30.
        /// </summary>
        public static Rectangle SetAbsoluteLocation(this Rectangle rect, Point absoluteLocation)
        {
            if (rect.Width < 0)
                rect.X = absoluteLocation.X - rect.Width;
            else
                rect.X = absoluteLocation.X;

            if (rect.Height < 0)
                rect.Y = absoluteLocation.Y - rect.Height;
            else
                rect.Y = absoluteLocation.Y;

            return rect;
        }

        /// <summary>
        /// With a negative width, Right (X plus Width) is the smaller x. X 50 with Width -20
        /// returns 30.
        /// </summary>
        public static int AbsoluteLeft(this Rectangle rect)
        {
            if (rect.Width >= 0)
                return rect.X;
            else
                return rect.Right;
        }

        public static int AbsoluteTop(this Rectangle rect)
        {
            if (rect.Height >= 0)
                return rect.Y;
            else
                return rect.Bottom;
        }

        /// <summary>
        /// Mirrors AbsoluteLeft, so it returns the larger x whatever the sign of Width.
        /// </summary>
        public static int AbsoluteRight(this Rectangle rect)
        {
            if (rect.Width >= 0)
                return rect.Right;
            else
                return rect.X;
        }

        public static int AbsoluteBottom(this Rectangle rect)
        {
            if (rect.Height >= 0)
                return rect.Bottom;
            else
                return rect.Y;
        }

        #endregion
    }
}
