/*
 * Byte enums for printer text and cash drawer settings. TextStyle values are single bits, so they
 * combine with bitwise OR into one mode byte: Bold | DoubleWidth = 0x08 | 0x20 = 0x28.
 */
namespace Cash.PrintComponent.Driver
{
    /// <summary>
    /// ESC ! 打印模式位
    /// </summary>
    public enum TextStyle : byte
    {
        Normal = 0x00,
        FontB = 0x01,
        Bold = 0x08,
        DoubleHeight = 0x10,
        DoubleWidth = 0x20,
        UnderLine = 0x80
    }

    public enum UnderLineStyle : byte
    {
        None = 0,
        Single = 1,
        Double = 2
    }

    public enum BoldStyle : byte
    {
        Off = 0,
        On = 1
    }

    public enum DoubleStrikeStyle : byte
    {
        Off = 0,
        On = 1
    }

    public enum FontStyle : byte
    {
        FontA = 0,
        FontB = 1
    }

    public enum TextAlign : byte
    {
        Left = 0,
        Center = 1,
        Right = 2
    }

    /// <summary>
    /// 钱箱脉冲引脚（ESC p m）
    /// </summary>
    public enum PulseMode : byte
    {
        /// <summary>
        /// Passed as mod to IPrinterDriver.PutPulse to choose the drawer pin.
        /// </summary>
        Pin2 = 0,
        Pin5 = 1
    }
}
