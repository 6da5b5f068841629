// Stand-in for QrCode.Net (Gma.QrCodeNet.Encoding and .Windows.Render, not served by NuGet): only the members
// 005's QrCodeTools calls. QRCoder encodes the text; GraphicsRenderer draws the modules with System.Drawing.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using QRCoder;

namespace Gma.QrCodeNet.Encoding
{
    public enum ErrorCorrectionLevel
    {
        L,
        M,
        Q,
        H
    }

    /// <summary>Dark (true) and light modules of a code, without quiet zone.</summary>
    public class BitMatrix
    {
        private readonly bool[,] _modules;

        internal BitMatrix(bool[,] modules)
        {
            _modules = modules;
        }

        public int Width => _modules.GetLength(0);

        public bool this[int i, int j] => _modules[i, j];
    }

    public class QrCode
    {
        public BitMatrix Matrix { get; internal set; }
    }

    public class QrEncoder
    {
        private readonly ErrorCorrectionLevel _level;

        public QrEncoder(ErrorCorrectionLevel level)
        {
            _level = level;
        }

        /// <summary>False when the text does not fit in a code.</summary>
        public bool TryEncode(string content, out QrCode qrCode)
        {
            qrCode = null;
            QRCodeData data;
            try
            {
                using (var generator = new QRCodeGenerator())
                    data = generator.CreateQrCode(content, (QRCodeGenerator.ECCLevel)(int)_level);
            }
            catch (QRCoder.Exceptions.DataTooLongException)
            {
                return false;
            }
            // QRCoder's matrix carries a quiet zone of 4 modules on every side; the renderer draws its own.
            var size = data.ModuleMatrix.Count - 8;
            var modules = new bool[size, size];
            for (var y = 0; y < size; y++)
                for (var x = 0; x < size; x++)
                    modules[x, y] = data.ModuleMatrix[y + 4][x + 4];
            qrCode = new QrCode { Matrix = new BitMatrix(modules) };
            return true;
        }
    }
}

namespace Gma.QrCodeNet.Encoding.Windows.Render
{
    public enum QuietZoneModules
    {
        Zero = 0,
        Two = 2,
        Four = 4
    }

    public class FixedModuleSize
    {
        public FixedModuleSize(int moduleSize, QuietZoneModules quietZoneModules)
        {
            ModuleSize = moduleSize;
            QuietZoneModules = quietZoneModules;
        }

        public int ModuleSize { get; }

        public QuietZoneModules QuietZoneModules { get; }
    }

    public class GraphicsRenderer
    {
        private readonly FixedModuleSize _size;

        public GraphicsRenderer(FixedModuleSize size)
        {
            _size = size;
        }

        /// <summary>Draws black modules on white, quiet zone included, and saves the image in the given format.</summary>
        public void WriteToStream(BitMatrix matrix, ImageFormat imageFormat, Stream stream)
        {
            var unit = _size.ModuleSize;
            var quiet = (int)_size.QuietZoneModules;
            var width = (matrix.Width + 2 * quiet) * unit;
            using (var bitmap = new Bitmap(width, width))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    for (var x = 0; x < matrix.Width; x++)
                        for (var y = 0; y < matrix.Width; y++)
                            if (matrix[x, y])
                                g.FillRectangle(Brushes.Black, (x + quiet) * unit, (y + quiet) * unit, unit, unit);
                }
                bitmap.Save(stream, imageFormat);
            }
        }
    }
}
