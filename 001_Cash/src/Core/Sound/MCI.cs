/*
 * Plays an audio file through the Windows MCI string interface on a background thread. Each Play
 * call starts its own STA thread. A lock shared by all instances makes playbacks run one after
 * another; each playback opens the file, sets the volume, plays to the end and closes.
 */
using System;

namespace Cash.Core.Sound
{
    /// <summary>
    /// 媒体控制接口
    /// </summary>
    class MCI
    {
        [System.Runtime.InteropServices.DllImport("winmm.dll", EntryPoint = "mciSendString")]
        static extern long mciSendString(string command, string returnString, int returnSize, IntPtr hwndCallback);

        /// <summary>
        /// 播报声音大小
        /// 0-1000
        /// </summary>
        private int volume = 1000;

        public MCI(int volume)
        {
            this.volume = volume;
        }

        public void Play(string file)
        {
            System.Threading.Thread t = new System.Threading.Thread(() =>
            {
                // Every playback uses the same MCI alias, so the static lock keeps one open, play
                // and close sequence from interleaving with another; waiting threads queue here.
                lock (MCI.playobj)
                   PlayWait(file);
            });
            t.SetApartmentState(System.Threading.ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
        }

        void PlayWait(string file)
        {
            _ = mciSendString(string.Format("open \"{0}\" type mpegvideo alias media", file), null, 0, IntPtr.Zero);
            _ = mciSendString(string.Format("setaudio media volume to {0}", volume), null, 0, IntPtr.Zero);
            // The wait flag blocks this thread until the clip ends, which keeps the lock held for
            // the whole playback.
            _ = mciSendString("play media wait", null, 0, IntPtr.Zero);
            _ = mciSendString("close media", null, 0, IntPtr.Zero);
        }

        static readonly object playobj = new object();
    }
}
