/*
 * Event payload carrying the HotKey that was pressed; the constructor rejects null, and only the
 * constructor sets the property.
 */
using Cash.Forms.Common;
using System;

namespace Cash.Core.Setting
{
    [Serializable]
    public class HotKeyPressedEventArgs : EventArgs
    {
        public HotKeyPressedEventArgs(HotKey hotKey)
        {
            if (hotKey == null)
                throw new ArgumentNullException("hotKey");
            HotKey = hotKey;
        }

        public HotKey HotKey
        {
            get;
            private set;
        }
    }
}
