/*
 * Relays keyboard input to listeners through a static event: code producing a KeyboardData passes
 * it to KeyBoardData, which raises Key_BoardData only while the static IsOpen switch is on.
 * KeyboardData is a plain holder of public fields describing one key event.
 */
using System;

namespace Cash.Core.Scan
{
    /// <summary>
    /// ClearPlat键盘监听类
    /// </summary>
    public class ClearPlatMonitor
    {
        public delegate void KeyBoardDataEventHandler(object data);
        public static event KeyBoardDataEventHandler Key_BoardData;

        /// <summary>
        /// Shared switch for all subscribers; while it is false, incoming key data is dropped, not
        /// queued.
        /// </summary>
        public static bool IsOpen = false;

        public static void KeyBoardData(KeyboardData sender)
        {
            if (IsOpen)
            {
                if (Key_BoardData != null)
                {
                    Key_BoardData(sender);
                }
            }
        }
    }

    /// <summary>
    /// 键盘数据类
    /// </summary>
    public class KeyboardData
    {
        public string id;

        public bool alt;
        public byte[] array;
        public bool capslock;
        public bool control;
        public int ExtraInfo;
        public int Flags;
        public System.Windows.Forms.Keys keys;
        public char nChar;
        public int ScanCode;
        public bool shift;
        public int Time;
        public int VirtualKeyCode;
        public int wParam;
        public string strChar;
    }
}
