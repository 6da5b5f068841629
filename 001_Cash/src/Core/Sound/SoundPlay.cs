/*
 * Builds and plays spoken announcements from prerecorded MP3 clips in the Resources\Sounds folder.
 * A single message plays its clip directly. A list of play items is expanded into clip paths, with
 * amounts given in cents turned into a Chinese reading. Those clips are then joined frame by frame
 * into one cached MP3 with NAudio, and the file is handed to MCI. PlayerWait limits the
 * waiting-for-payment prompt per token through the shared WaitList, and the static Volume is the
 * default for playback.
 */
using Cash.Common.Global;
using Cash.Helper;
using Cash.LogManager;
using Cash.Model.Struct;
using NAudio.Wave;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace Cash.Core.Sound
{
    /// <summary>
    /// 语音播报
    /// </summary>
    public class SoundPlay
    {
        /// <summary>
        /// Default volume; Play(msg, volume) uses it only when no positive volume is passed, and
        /// the list overload uses it for every play.
        /// </summary>
        public static int Volume = 0;

        /// <summary>
        /// Record of waiting prompts, one entry per prompt with its token and time; the code here
        /// only ever adds to it.
        /// </summary>
        private static readonly List<StructModel.WaitData> WaitList = new List<StructModel.WaitData>();

        /// <summary>
        /// 播报
        /// </summary>
        /// <param name="msg"></param>
        public static void Play(string msg, int volume = 0)
        {
            // msg is used as the clip file name, so the text must match a file in the sounds
            // folder exactly.
            string file = AppDomain.CurrentDomain.BaseDirectory + "Resources\\Sounds\\" + msg + ".mp3";

            if (!File.Exists(file))
            {
                _ = Log4NetManager.WriteLog(msg + "文件不存在");
                return;
            }

            new MCI(volume > 0 ? volume : Volume).Play(file);
        }
        /// <summary>
        /// 播报
        /// </summary>
        public static void Play(List<StructModel.PlayStruct> playStructs, string out_trade_no, string outPath = "")
        {
            // An empty list does nothing: no file is written and nothing plays.
            if (playStructs.Count <= 0)
            {
                return;
            }

            List<string> playList = new List<string>();

            string voicefullName = "";

            foreach (StructModel.PlayStruct res in playStructs)
            {
                if (!res.is_money)
                {
                    // A play item may name an outside audio file; otherwise its msg names a clip
                    // in the sounds folder.
                    if (string.IsNullOrEmpty(res.external_file))
                    {
                        playList.Add(AppDomain.CurrentDomain.BaseDirectory + "Resources\\Sounds\\" + res.msg + ".mp3");
                    }
                    else
                    {
                        playList.Add(res.external_file);
                    }
                }
                else
                {
                    // Amounts arrive in cents. A msg of 1250 becomes 12.5, which gives the clips
                    // for the reading of 12, then 点, then 五, and 元 is appended after them.
                    playList.AddRange(GetPlayMoneyList((Convert.ToDouble(res.msg) / 100).ToString()));
                    playList.Add(AppDomain.CurrentDomain.BaseDirectory + "Resources\\Sounds\\元.mp3");
                }
            }

            #region 合成操作
            if (string.IsNullOrEmpty(outPath))
            {
                if (!string.IsNullOrEmpty(out_trade_no))
                {
                    // With an order number, the cache file is named by date plus order number, so
                    // repeated announcements for one order on one day rewrite the same file.
                    // Without one, a millisecond timestamp plus the thread id keeps names apart.
                    voicefullName = $"{PathHelper.ApplicationData()}\\Cash3\\voice_broadcast_cache\\{ DateTime.Now.ToString("yyyyMMdd")}{out_trade_no}.mp3";
                }
                else
                {
                    voicefullName = $"{PathHelper.ApplicationData()}\\Cash3\\voice_broadcast_cache\\{ DateTime.Now.ToString("yyyyMMddHHmmssfff")}{Thread.CurrentThread.ManagedThreadId}.mp3";
                }
            }
            else
            {
                voicefullName = outPath;
            }

            // Joining must succeed and leave a file behind before playback; either failure is
            // logged and nothing plays.
            bool combine = CombineMp3(playList, voicefullName);

            if (!combine)
            {
                _ = Log4NetManager.WriteLog("音频合成失败");
                return;
            }

            if (!File.Exists(voicefullName))
            {
                _ = Log4NetManager.WriteLog("播报失败，合成文件不存在");
                return;
            }

            new MCI(Volume).Play(voicefullName);
            #endregion
        }

        private static List<string> GetPlayMoneyList(string playMoney)
        {
            List<string> playList = new List<string>();

            // An amount with a fractional part is read as its integer part, then 点, then each
            // decimal digit on its own. Whole amounts, such as 1200 cents giving 12, produce only
            // the integer reading.
            if (playMoney.Contains("."))
            {
                string leftStr = ConvertToChinese(double.Parse(playMoney.Split('.')[0]));

                // An empty integer reading is voiced by the single clip 零.
                if (string.IsNullOrEmpty(leftStr))
                {
                    playList.Add(AppDomain.CurrentDomain.BaseDirectory + "Resources\\Sounds\\零.mp3");
                }
                else
                {
                    // Each character of the reading names its own clip file.
                    foreach (char item in leftStr)
                    {
                        playList.Add(AppDomain.CurrentDomain.BaseDirectory + "Resources\\Sounds\\" + item.ToString() + ".mp3");
                    }
                }

                playList.Add(AppDomain.CurrentDomain.BaseDirectory + "Resources\\Sounds\\点.mp3");
                DotRight(playMoney.Split('.')[1], playList);

                return playList;
            }
            else
            {
                string allStr = ConvertToChinese(double.Parse(playMoney));

                foreach (char item in allStr)
                {
                    playList.Add(AppDomain.CurrentDomain.BaseDirectory + "Resources\\Sounds\\" + item.ToString() + ".mp3");
                }

                return playList;
            }
        }

        /// <summary>
        /// 播报等待支付
        /// </summary>
        public static void PlayerWait(string token)
        {
            int count = 0;

            // A token gets at most three prompts, and a repeat plays only once at least 5000 ms
            // have passed since that token's latest prompt. For example, a prompt at 0 s blocks a
            // call at 3 s and allows one at 6 s; after the third prompt, every call returns.
            if (WaitList.Count != 0)
            {
                count = WaitList.Count(member => member.token == token);

                if (count >= 3)
                {
                    return;
                }

                if (count != 0)
                {
                    StructModel.WaitData item = WaitList.FindLast(member => member.token == token);

                    double minute = DateTime.Now.Subtract(item.date).TotalMilliseconds;

                    if (minute < 5000)
                    {
                        return;
                    }
                }
            }

            StructModel.WaitData model = new StructModel.WaitData
            {
                date = DateTime.Now,
                token = token
            };

            // The entry is recorded before playing, so a prompt counts toward the limit even if
            // its clip file is missing.
            WaitList.Add(model);
            Play("等待用户支付");
        }

        #region 语音合成
        /// <summary>
        /// 合并文件
        /// </summary>
        /// <param name="inputFiles"></param>
        /// <param name="outputfullName"></param>
        /// <returns></returns>
        static bool CombineMp3(List<string> inputFiles, string outputfullName)
        {
            try
            {
                // FileMode.Create truncates any existing file of that name, and the stream is
                // closed before the caller checks the file.
                using (FileStream outputStream = new FileStream(outputfullName, FileMode.Create))
                {
                    foreach (string file in inputFiles)
                    {
                        using (Mp3FileReader reader = new Mp3FileReader(file))
                        {
                            // Only the first input's ID3v2 tag is copied, at the very start of the
                            // output; for every file, only its MP3 frames are appended, in list
                            // order.
                            if (outputStream.Position == 0 && reader.Id3v2Tag != null)
                            {
                                outputStream.Write(reader.Id3v2Tag.RawData, 0, reader.Id3v2Tag.RawData.Length);
                            }
                            Mp3Frame frame;
                            while ((frame = reader.ReadNextFrame()) != null)
                            {
                                outputStream.Write(frame.RawData, 0, frame.RawData.Length);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as an unreadable clip, is logged and returned as false; a
                // partly written output file may be left behind.
                _ = Log4NetManager.ErrorLog("语音合成", ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 音量测试
        /// </summary>
        /// <param name="volume"></param>
        public static void Audition(int volume)
        {
            // Plays a fixed sample clip at the given volume, so a setting can be heard without
            // changing Volume.
            Play("祝您生意兴隆", volume);
        }
        /// <summary>
        /// 点后播报
        /// </summary>
        private static void DotRight(string money, List<string> list)
        {
            // Each decimal digit is read alone, so the digits 05 become 零 then 五 rather than a
            // single number.
            foreach (char item in money)
            {
                string s = "";

                switch (item.ToString())
                {
                    case "0":
                        s = "零";
                        break;
                    case "1":
                        s = "一";
                        break;
                    case "2":
                        s = "二";
                        break;
                    case "3":
                        s = "三";
                        break;
                    case "4":
                        s = "四";
                        break;
                    case "5":
                        s = "五";
                        break;
                    case "6":
                        s = "六";
                        break;
                    case "7":
                        s = "七";
                        break;
                    case "8":
                        s = "八";
                        break;
                    case "9":
                        s = "九";
                        break;
                }

                list.Add(AppDomain.CurrentDomain.BaseDirectory + "Resources\\Sounds\\" + s + ".mp3");
            }
        }

        /// <summary>
        /// 数字转中文大写
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private static string ConvertToChinese(double x)
        {
            //中文大写备用：壹贰叁肆伍陆柒捌玖拾佰仟万亿元角分
            //有时候有的地方会将万写成"拾",亿写成"佰",兆写成"仟",这里采用"万","亿","兆"，毕竟此表达方法更为正式与通用

            string y = x.ToString("#L#E#D#C#K#E#D#C#J#E#D#C#I#E#D#C#H#E#D#C#G#E#D#C#F#E#D#C#.0B0A");

            // The formatted number places a position marker between its digits; this replacement
            // strips the zeros and markers that are not spoken, and the final step maps each
            // remaining character to its Chinese text.
            string result = Regex.Replace(y, "((?<=-|^)[^1-9]*)|((?'z'0)[0A-E]*((?=[1-9])|(?'-z'(?=[F-L\\.]|$))))|((?'b'[F-L])(?'z'0)[0A-L]*((?=[1-9])|(?'-z'(?=[\\.]|$))))", "${b}${z}");

            //主要目的是将数字转成大写（原意是将1234567890这类型的转成一二三四五六七八九空空空空空空空几万几千几百几十几）
            return Regex.Replace(result, ".", m => "负 空零一二三四五六七八九空空空空空空空分角十百千万亿兆京垓秭穰"[m.Value[0] - '-'].ToString()).Trim();
        }
    }
}
