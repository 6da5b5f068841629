/*
 * Writes raw bytes or GB18030-encoded text to a parallel port through the Win32 file API. The port
 * is opened by name with CreateFile, and the returned handle is kept in one field, with -1 meaning
 * closed. Every write checks that field before calling WriteFile synchronously. Failed opens and
 * failed string or byte writes are logged and raised as IOException, while the char-array write
 * only logs. Close releases the handle and marks the port closed.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using NLog;

namespace Cash.PrintComponent.Driver
{
    public class LptPort
    {
        #region Constructors
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        #endregion

        #region Fields

        /// <summary>
        /// A kernel handle stored as an int. The value -1 means no port is open, and it is also the
        /// value CreateFile returns on failure.
        /// </summary>
        private int _iHandle = -1;

        #endregion

        #region Methods

        /// <summary>
        /// 创建文件
        /// </summary>
        /// <param name="lpFileName"></param>
        /// <param name="dwDesiredAccess"></param>
        /// <param name="dwShareMode"></param>
        /// <param name="lpSecurityAttributes"></param>
        /// <param name="dwCreationDisposition"></param>
        /// <param name="dwFlagsAndAttributes"></param>
        /// <param name="hTemplateFile"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll")]
        private static extern int CreateFile(
          string lpFileName,
          uint dwDesiredAccess,
          int dwShareMode,
          int lpSecurityAttributes,
          int dwCreationDisposition,
          int dwFlagsAndAttributes,
          int hTemplateFile
        );

        /// <summary>
        /// 写入文件
        /// </summary>
        /// <param name="hFile"></param>
        /// <param name="lpBuffer"></param>
        /// <param name="nNumberOfBytesToWriter"></param>
        /// <param name="lpNumberOfBytesWriten"></param>
        /// <param name="lpOverLapped"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll")]
        private static extern bool WriteFile(
          int hFile,
          byte[] lpBuffer,
          int nNumberOfBytesToWriter,
          out int lpNumberOfBytesWriten,
          out Overlapped lpOverLapped
        );

        /// <summary>
        /// 关闭指定话柄
        /// </summary>
        /// <param name="hFile"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(
          int hFile
        );

        /// <summary>
        /// 获取最后一次错误代码
        /// </summary>
        /// <returns></returns>
        [DllImport("kernel32.dll")]
        private static extern int GetLastError();

        /// <summary>
        /// 打开Lpt端口
        /// </summary>
        public string PortName { get; set; }

        /// <summary>
        /// 端口读写状态
        /// </summary>
        public bool IsOpen
        {
            get { return _iHandle != -1; }
        }

        /// <summary>
        /// 打开端口
        /// </summary>
        public void Open()
        {
            // Success is judged only by the handle not being -1. On failure the field stays -1, so
            // IsOpen is false and later writes throw.
            _iHandle = CreateFile(PortName, 0x40000000, 0, 0, 3, 0, 0);
            if (_iHandle == -1)
            {
                Logger.Warn(string.Format("打开LPT端口({0})失败，端口{1}处于无效状态", PortName, PortName));
                throw new IOException("此端口处于无效状态。");
            }
        }

        /// <summary>
        /// 写入
        /// </summary>
        /// <param name="text"></param>
        public void Write(string text)
        {
            if (_iHandle == -1)
            {
                throw new IOException("此端口" + PortName + "处于无效状态。");
            }
            int iBytesWritten;
            // Passed as the last argument of WriteFile; its fields are never read afterwards.
            var overlapped = new Overlapped();
            // GB18030 is the same encoding that DriverBase.Write(string) uses.
            var buffer = Encoding.GetEncoding("GB18030").GetBytes(text);

            // A failed write is logged and then thrown, so the caller sees the failure.
            var isSuccess = WriteFile(_iHandle, buffer, buffer.Length, out iBytesWritten, out overlapped);

            if (!isSuccess)
            {
                Logger.Warn(string.Format("{0}:未能成功打印到并口。状态：NumberOfBytesWritten --> {1} , LastError  -->{2}",
                    "WriteFile", iBytesWritten, GetLastError()));
                throw new IOException("未能成功打印到并口" + PortName + "。");
            }
        }

        /// <summary>
        /// 字节流写入
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        public void Write(byte[] buffer, int offset, int count)
        {
            if (_iHandle == -1)
            {
                throw new IOException("此端口" + PortName + "处于无效状态。");
            }

            int iBytesWritten;
            var overlapped = new Overlapped();
            // Copies count bytes starting at offset, so offset 2 and count 3 send buffer[2] to
            // buffer[4]. If offset + count runs past the end of buffer, IndexOutOfRangeException
            // is thrown before anything is written.
            var sendBytes = new byte[count];

            for (var i = 0; i < count; i++)
            {
                sendBytes[i] = buffer[offset + i];
            }

            var isSuccess = WriteFile(_iHandle, sendBytes, count, out iBytesWritten, out overlapped);
            if (!isSuccess)
            {
                Logger.Warn(string.Format("{0}:未能成功打印到并口。状态：NumberOfBytesWritten --> {1} , LastError  -->{2}",
                    "WriteFile", iBytesWritten, GetLastError()));
                throw new IOException("未能成功打印到并口" + PortName + "。");
            }
        }

        /// <summary>
        /// 字符流
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        public void Write(char[] buffer, int offset, int count)
        {
            if (_iHandle == -1)
            {
                throw new IOException("此端口" + PortName + "处于无效状态。");
            }

            // The characters are sliced out by offset and count first, and then the whole slice is
            // encoded. For Chinese text the number of bytes sent can therefore exceed count.
            var encode = Encoding.GetEncoding("GB18030");

            var chars = new char[count];

            for (var i = 0; i < count; i++)
            {
                chars[i] = buffer[offset + i];
            }

            int iBytesWritten;
            var overlapped = new Overlapped();
            var sendBytes = encode.GetBytes(chars);
            var isSuccess = WriteFile(_iHandle, sendBytes, sendBytes.Length, out iBytesWritten, out overlapped);
            if (!isSuccess)
                Logger.Warn(string.Format("{0}:未能成功打印到并口。状态：NumberOfBytesWritten --> {1} , LastError  -->{2}",
                    "WriteFile", iBytesWritten, GetLastError()));
        }

        /// <summary>
        /// 关闭端口
        /// </summary>
        public void Close()
        {
            // The result of CloseHandle is not checked. The field is reset either way, so IsOpen
            // reports false and writes throw until Open succeeds again.
            CloseHandle(_iHandle);
            Logger.Info(string.Format("成功关闭{0}。", PortName));
            _iHandle = -1;
        }

        #endregion

        #region Nested Type

        /// <summary>
        /// Passed by out to WriteFile. It declares five int fields, and the code never reads them.
        /// </summary>
        private struct Overlapped
        {
            private int Internal;
            private int InternalHigh;
            private int Offset;
            private int OffSetHigh;
            private int hEvent;
        }

        #endregion
    }
}
