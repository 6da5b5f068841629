/*
 * Returns the shared PrintCenter instance as the component's IPrinter entry point.
 */
using Cash.PrintComponent.Command;

namespace Cash.PrintComponent
{
    public static class PrinterFactory
    {
        #region Methods

        public static IPrinter GetPrinterInstance(bool isCommand = true)
        {
            return PrintCenter.GetInstance();
        }

        #endregion
    }
}
