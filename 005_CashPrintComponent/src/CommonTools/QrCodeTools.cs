/*
 * Renders text as a QR code image, optionally stretched to a target size with a logo stamped in
 * the middle. The base Encode chooses a whole number of pixels per module and encodes with error
 * correction level H and a two-module quiet zone. It returns a standalone Bitmap. The logo
 * overload resizes that image and draws the logo over its center using the private helpers.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

using Gma.QrCodeNet.Encoding;
using Gma.QrCodeNet.Encoding.Windows.Render;
using QrEncoder = Gma.QrCodeNet.Encoding.QrEncoder;

namespace Cash.PrintComponent.CommonTools
{
    /// <summary>
    /// 二维码工具类
    /// </summary>
    public static class QrCodeTools
    {
        public static Image Encode(string text, int expectWidth = 29)
        {
            if (string.IsNullOrEmpty(text))
                return null;

            var errorCorrectionLevel = (int)ErrorCorrectionLevel.H;
            var quietZone = QuietZoneModules.Two;

            // Integer division by 29 gives the pixels per module: an expectWidth of 100 gives 3,
            // and anything under 29 falls back to 1.
            var unit = expectWidth / 29;
            unit = unit <= 0 ? 1 : unit;

            QrCode qrCode;
            var encoder = new QrEncoder((Gma.QrCodeNet.Encoding.ErrorCorrectionLevel)errorCorrectionLevel);
            // Returns null for text the encoder cannot fit, just as for null or empty text above.
            if (!encoder.TryEncode(text, out qrCode))
                return null;

            var renderer = new GraphicsRenderer(new FixedModuleSize(unit, quietZone));

            Image image;
            using (var mStream = new MemoryStream())
            {
                renderer.WriteToStream(qrCode.Matrix, System.Drawing.Imaging.ImageFormat.Jpeg, mStream);
                mStream.Position = 0;
                // The image is copied into a new Bitmap so the returned image no longer depends on
                // the stream disposed below.
                using (var streamImage = new Bitmap(mStream))
                    image = new Bitmap(streamImage);
            }
            return image;
        }

        public static Image Encode(string text, byte[] logo, int size)
        {
            var codeImage = Encode(text, size);
            if (codeImage == null)
                return null;

            // The module size is a whole number of pixels, so the rendered width seldom matches;
            // when it differs, the image is stretched to size by size.
            if (codeImage.Width != size)
                codeImage = ResizeImage(codeImage, size, size);

            if (logo == null) return codeImage;

            using (var mstream = new MemoryStream(logo, 0, logo.Length))
            {
                var image = new Bitmap(mstream);
                codeImage = CombinImage(codeImage, image);
            }

            return codeImage;
        }

        #region private methods

        private static Image CombinImage(Image imgBack, Image destImg)
        {
            // The logo box is a quarter of the background width. For 200 px this gives a box of
            // 50, a 49 px logo and an offset of (200 - 49) / 2 = 75, with the bordered white box
            // drawn at 74 with side 50.
            var width = (int)(imgBack.Width * 0.25);
            destImg = ResizeImage(destImg, width - 1, width - 1);

            // Draws directly on imgBack, so the caller's image is changed and returned rather than
            // copied.
            var img = Graphics.FromImage(imgBack);

            img.DrawImage(imgBack, 0, 0, imgBack.Width, imgBack.Height); //g.DrawImage 画上去如果不设置大小则按原始大小画上去

            var widthDiff = imgBack.Width - destImg.Width;
            var imageLocation = widthDiff / 2;
            //减去边框
            var imageRect = new Rectangle(imageLocation - 1, imageLocation - 1, width, width);
            img.FillRectangle(Brushes.White, imageRect);
            img.DrawRectangle(new Pen(Color.Black, 1), imageLocation - 1, imageLocation - 1, width, width);
            img.DrawImage(destImg, imageLocation, imageLocation, destImg.Width, destImg.Height);
            img.Dispose();
            return imgBack;
        }

        public static Image ResizeImage(Image bmp, int newW, int newH)
        {
            try
            {
                var b = new Bitmap(newW, newH);
                var g = Graphics.FromImage(b);
                //设置高质量插值法
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(bmp, new Rectangle(0, 0, newW, newH), new Rectangle(0, 0, bmp.Width, bmp.Height),
                    GraphicsUnit.Pixel);
                g.Dispose();
                return b;
            }
            catch
            {
                // Any failure, such as a zero or negative size, returns null instead of throwing.
                return null;
            }
        }

        #endregion
    }
}
