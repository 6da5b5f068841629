namespace Cash.PrintComponent.Driver
{
    /// <summary>
    /// 打印机端口类型（AppConfig.PrinterClass 以整数保存；默认 2 即 LPT1）
    /// </summary>
    public enum PortClass
    {
        Com = 1,
        Lpt = 2,
        Printer = 3,
        File = 4,

        /// <summary>串口POS打印机（ConfigSettingService 的名称）</summary>
        Posptr = Com,

        /// <summary>已安装的Windows打印机（ConfigSettingService 的名称）</summary>
        Windows = Printer
    }
}
