/*
 * Speaks cashier amounts through the Windows SAPI.SpVoice COM object using late binding. The
 * public methods build a Chinese sentence and pass it to Speak. Speak creates the voice on first
 * use and then reuses it, returns quietly when the ProgID is not registered, and logs any failure
 * as a warning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NLog;

namespace Cash.Util
{
    /// <summary>
    /// 语音播报（Windows 语音 SAPI.SpVoice；没有语音组件时不播报）
    /// </summary>
    public static class SpeakerHelper
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private static object _voice;

        public static void SpeakReceivable(decimal receivable)
        {
            // "0.##" drops trailing zeros, so 12.50 is read as 12.5 and 12.00 as 12.
            Speak($"应收{receivable:0.##}元");
        }

        public static void SpeakPayment(decimal payment, decimal payBack, Dictionary<string, decimal> payments)
        {
            // With several payment methods, each one is read with its amount; with one or none,
            // the single total is read.
            var text = payments.Count > 1
                ? string.Join("，", payments.Select(p => $"{p.Key}{p.Value:0.##}元"))
                : $"实收{payment:0.##}元";
            // The change amount is spoken only when it is nonzero.
            if (payBack != 0)
            {
                text += $"，找零{payBack:0.##}元";
            }
            Speak(text);
        }

        private static void Speak(string text)
        {
            try
            {
                // The voice object is created lazily and kept. If creation fails it stays null and
                // is tried again on the next call.
                if (_voice == null)
                {
                    var type = Type.GetTypeFromProgID("SAPI.SpVoice");
                    if (type == null) return;
                    _voice = Activator.CreateInstance(type);
                }
                // 1 = SVSFlagsAsync
                _voice.GetType().InvokeMember("Speak", BindingFlags.InvokeMethod, null, _voice, new object[] { text, 1 });
            }
            catch (Exception e)
            {
                Logger.Warn("语音播报失败：{0}", e.Message);
            }
        }
    }
}
