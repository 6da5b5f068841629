/*
 * One file of an application as stored by Files, keyed by AppId and FilePath and carrying its MD5.
 */
namespace ixbenex.updater.engines {
    public class FfFile {
        public int AppId { get; set; }
        public string FilePath { get; set; }
        public string Md5 { get; set; }

        //以下字段在运行时才使用
        public bool RunOnce { get; set; }
        public bool DownOnce { get; set; }
        public int Sort { get; set; }

        public bool Install { get; set; }
        public bool Update { get; set; }
    }
}
