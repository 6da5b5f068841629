/*
 * Declares the printer driver operations. PrintCenter opens a driver, initializes it, writes,
 * feeds, cuts and closes it in that order.
 */
using System;

namespace Cash.PrintComponent.Driver
{
    /// <summary>
    /// 打印驱动
    /// </summary>
    public interface IPrinterDriver : IDisposable
    {
        void InitalizePrinter();

        void SetPrintAndLF(byte lines);

        void PutPulse(PulseMode mod, byte onTime, byte offTime);

        void CutPaper();

        void Write(string text);

        void Open();

        void Close();
    }
}
