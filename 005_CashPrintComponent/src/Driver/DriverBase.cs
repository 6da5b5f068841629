/*
 * Base class for printer drivers that turns formatting calls into short command byte sequences and
 * passes them to the subclass's byte Write. A subclass supplies configuration, Open, Write and
 * Dispose, and the other methods here only build bytes. The expected order is
 * InitalizePrinter(config), then Open, then any number of commands, then Close, which only calls
 * Dispose. The finalizer also runs Dispose, so subclasses must allow it to be called more than
 * once and on a device that was never opened.
 */
using System;
using System.Linq;

namespace Cash.PrintComponent.Driver
{
    /// <summary>
    /// 打印驱动基类
    /// </summary>
    public abstract class DriverBase : IPrinterDriver
    {
        #region Fields
        /// <summary>
        /// The last mode passed to SetAlign.
        /// </summary>
        private TextAlign _alignMode;
        #endregion

        #region Methods

        /// <summary>
        /// 初始化打印机
        /// </summary>
        public void InitalizePrinter()
        {
            // The parameterless overload only sends a fixed command and needs an already open
            // connection. The config overload below is the one that sets the connection up.
            var bOrerByte = new byte[] { 0x1B, 0x40 };
            Write(bOrerByte, 0, bOrerByte.Length);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="config"></param>
        public abstract void InitalizePrinter(PrinterConfig config);

        /// <summary>
        /// 设置打印模式
        /// </summary>
        /// <param name="mod"></param>
        public virtual void SetPrintMode(TextStyle mod)
        {
            // Each setter sends a fixed two-byte prefix followed by the enum value cast to one
            // byte, so the device receives the enum's numeric value.
            var modBytes = new byte[] { 0x1B, 0x21, (byte)mod };
            Write(modBytes, 0, modBytes.Length);
        }

        /// <summary>
        /// 设置下划线
        /// </summary>
        /// <param name="mod"></param>
        public virtual void SetUnderLine(UnderLineStyle mod)
        {
            var modBytes = new byte[] { 0x1B, 0x2d, (byte)mod };
            Write(modBytes, 0, modBytes.Length);
        }

        /// <summary>
        /// 设置粗体
        /// </summary>
        /// <param name="mod"></param>
        public virtual void SetBold(BoldStyle mod)
        {
            var modBytes = new byte[] { 0x1B, 0x45, (byte)mod };
            Write(modBytes, 0, modBytes.Length);
        }

        /// <summary>
        /// 设置重叠打印
        /// </summary>
        /// <param name="mod"></param>
        public virtual void SetDoubleStrike(DoubleStrikeStyle mod)
        {
            var modBytes = new byte[] { 0x1B, 0x47, (byte)mod };
            Write(modBytes, 0, modBytes.Length);
        }

        /// <summary>
        /// 设置字体
        /// </summary>
        /// <param name="mod"></param>
        public virtual void SetFont(FontStyle mod)
        {
            var modBytes = new byte[] { 0x1B, 0x4D, (byte)mod };
            Write(modBytes, 0, modBytes.Length);
        }

        /// <summary>
        /// 设置对齐方式
        /// </summary>
        /// <param name="mod"></param>
        public virtual void SetAlign(TextAlign mod)
        {
            _alignMode = mod;
            var modBytes = new byte[] { 0x1B, 0x61, (byte)mod };
            Write(modBytes, 0, modBytes.Length);
        }

        /// <summary>
        /// 设置打印并换行
        /// </summary>
        public virtual void SetPrintAndLF(byte lines)
        {
            // The line count is sent as the third byte, so it ranges from 0 to 255.
            var modBytes = new byte[] { 0x1B, 0x64, (byte)lines };
            Write(modBytes, 0, modBytes.Length);
        }

        /// <summary>
        /// 打印并反向送纸
        /// </summary>
        /// <param name="lines"></param>
        public virtual void SetPrintAndReverseLF(byte lines)
        {
            var modBytes = new byte[] { 0x1B, 0x65, (byte)lines };
            Write(modBytes, 0, modBytes.Length);
        }

        /// <summary>
        /// 开钱箱
        /// </summary>
        public virtual void PutPulse(PulseMode mod, byte onTime, byte offTime)
        {
            // onTime and offTime go into the command as single bytes. The thread then sleeps for
            // twice their sum in milliseconds, so 100 and 100 block it for 400 ms.
            var modBytes = new byte[] { 0x1B, 0x70, (byte)mod, onTime, offTime };
            Write(modBytes, 0, modBytes.Length);

            //防止钱箱未响应成功
            System.Threading.Thread.Sleep((onTime + offTime) * 2);
        }

        /// <summary>
        /// 切纸
        /// </summary>
        public virtual void CutPaper()
        {
            var modBytes = new byte[] { 0x1D, 0x56, 0x00 };
            Write(modBytes, 0, modBytes.Length);
        }

        /// <summary>
        /// 写入字符
        /// </summary>
        public virtual void Write(string text)
        {
            // Encoded as GB18030, so Chinese text reaches the device as multi-byte sequences.
            var buffer = System.Text.Encoding.GetEncoding("GB18030").GetBytes(text);
            Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// 打印条形码
        /// </summary>
        public virtual void PrintBarCode(byte type, string barCode)
        {
            // The layout is three command bytes, then one byte per character, then a trailing
            // zero. For "123" the buffer is 7 bytes long.
            var bCodeBytes = new byte[barCode.Length + 4];
            bCodeBytes[barCode.Length + 3] = 0x00;

            //条码指令
            var orderBytes = new byte[] { 0x1d, 0x6b, type };
            orderBytes.CopyTo(bCodeBytes, 0);

            // Each char is cast to a byte, which keeps only its low 8 bits, so only single-byte
            // characters arrive unchanged.
            var barCodeBytes = barCode.Select(i => (byte)i).ToArray();
            barCodeBytes.CopyTo(bCodeBytes, 3);

            //发送条码
            Write(bCodeBytes, 0, bCodeBytes.Length);
        }

        /// <summary>
        /// 设置条码高度，高度为1~255，默认为162
        /// </summary>
        /// <param name="high"></param>
        public virtual void SetBarCodeHigh(int high)
        {
            // The height is cast to one byte, so 300 would be sent as 44. A second fixed command
            // follows on every call.
            var highBytes = new byte[] { 0x1D, 0x68, (byte)high };
            Write(highBytes, 0, highBytes.Length);

            var widthBytes = new byte[] { 0x1D, 0x77, 0x04 };
            Write(widthBytes, 0, widthBytes.Length);
        }

        /// <summary>
        /// 打印二维码
        /// </summary>
        /// <param name="qrCode"></param>
        public virtual void PrintQrCode(string qrCode)
        {
        }

        /// <summary>
        /// 打开设备
        /// </summary>
        public abstract void Open();

        /// <summary>
        /// 关闭设备资源
        /// </summary>
        public void Close()
        {
            // Close only delegates to Dispose, so a closed driver goes through the same cleanup as
            // one being finalized.
            Dispose();
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        public abstract void Dispose();

        public abstract void Write(byte[] buf, int offset, int length);
        
        /// <summary>
        /// The finalizer calls Dispose, which may run after Close already did or on a driver that
        /// was never opened.
        /// </summary>
        ~DriverBase()
        {
            Dispose();
        }
        #endregion
    }
}
