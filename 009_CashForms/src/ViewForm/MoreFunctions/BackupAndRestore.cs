/*
 * Backs up and restores the local SQLite database file by plain file copies, with a version stamp
 * guarding restores. The backup radio button drives _isBackup and the path box, Browse picks a
 * folder or a file to match, and submit routes to OnBackupDb or OnRestoreDb. A backup first writes
 * the assembly version into the live database's t_system table through SetVersion, then copies the
 * file. A restore reads that row back from the chosen file through CheckVersion and overwrites the
 * local file only when it equals the running assembly's version.
 */
using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cash.Entity;
using Cash.Forms.Common;
using Cash.Support.Data;
using NLog;

namespace Cash.Forms.ViewForm.MoreFunctions
{
    public partial class BackupAndRestore : BlackBackForm
    {
        /// <summary>
        /// Set only by OnRadioCheckedChanged and false until the backup option has been checked, so
        /// submit treats an untouched form as a restore.
        /// </summary>
        private bool _isBackup;
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        public BackupAndRestore()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 选择文件与路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPathSelectClick(object sender, EventArgs e)
        {
            // Reads the radio button directly rather than _isBackup; with neither option checked
            // the file picker opens, which matches the restore path that submit takes.
            if (rdb_back.Checked)
            {
                var d = new FolderBrowserDialog();
                if (d.ShowDialog(this) != DialogResult.OK)
                    return;
                txt_path.Text = d.SelectedPath;
                return;
            }
            var f = new OpenFileDialog();
            if (f.ShowDialog(this) != DialogResult.OK)
                return;
            txt_path.Text = f.FileName;
        }

        /// <summary>
        /// 提交按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSubmitClick(object sender, EventArgs e)
        {
            if (_isBackup)
            {
                //备份
                if (string.IsNullOrEmpty(txt_path.Text))
                {
                    MessageBox.Show("请选择数据库备份路径");
                    return;
                }
                // Both branches reject only an empty path; whether the folder or file exists is
                // left to the copy and connection calls.
                OnBackupDb(txt_path.Text);
                return;
            }
            //还原
            if (string.IsNullOrEmpty(txt_path.Text))
            {
                MessageBox.Show("请选择数据库备份文件路径");
                return;
            }
            OnRestoreDb(txt_path.Text);
        }

        /// <summary>
        /// 还原数据库
        /// </summary>
        /// <param name="path"></param>
        public void OnRestoreDb(string path)
        {
            // Nothing is checked or copied unless the user answers OK to the overwrite warning.
            if (MessageBox.Show("还原数据会覆盖现有数据，确定还原吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) 
                != DialogResult.OK)
                return;
            //验证版本号
            if (CheckVersion(txt_path.Text))
            {
                // Replaces localdb.sqlite, resolved against the current working directory, with
                // the chosen backup; overwrite is true so the existing file is replaced.
                File.Copy(txt_path.Text, "localdb.sqlite", true);
                MessageBox.Show("数据还原成功。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("数据库版本与程序不符，请选择相应版本的备份数据库！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="path"></param>
        /// <param name="isAutoBackup">是否是自动备份过来的,自动备份默认false</param>
        public void OnBackupDb(string path, bool isAutoBackup = false)
        {
            //先设置版本号
            if (!SetVersion())
            {
                // Automatic backups log the failure instead of showing a dialog, so this path
                // shows no message box.
                if (isAutoBackup)
                {
                    _logger.Error("备份数据库时，设置版本号异常！");
                    return;
                }
                MessageBox.Show("备份数据库时，设置版本号异常！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Reached only after SetVersion succeeded, so the copy carries the version row that
            // CheckVersion later compares.
            var now = ServiceTime.Now;
            // Concatenates year, month, day, hour, minute and millisecond with no padding or
            // separators; seconds are not part of the name.
            var nowStr = string.Format("{0}{1}{2}{3}{4}{5}", now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Millisecond);
            var fileStr = Path.Combine(path, string.Format("ff{0}.bak", nowStr));
            // Copies without overwrite, so File.Copy throws if a backup with the same name already
            // exists in the folder.
            File.Copy("localdb.sqlite", fileStr);
            if (!isAutoBackup)
            {
                //自动备份不提示
                MessageBox.Show(string.Format("数据备份成功！文件名为【ff{0}.bak】。", nowStr),
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 验证版本
        /// </summary>
        public bool CheckVersion(string path)
        {
            // The connection targets the chosen backup file, not the live database.
            var dbFilePath = string.Format("Data Source={0};Pooling=true;FailIfMissing=false;", path);
            const string dbConnPassword = "Password=DB_PASSWORD_PLACEHOLDER";
            var tempConn = DatabaseProvider.GetDbConnection(dbFilePath + dbConnPassword);
            var cmd = tempConn.CreateCommand();
            var version = GetType().Assembly.GetName().Version;
            try
            {
                using (tempConn)
                {
                    cmd.CommandText = "select value from t_system where pharmacyId=0 and id='version';";
                    // A missing row makes ExecuteScalar return null and ToString throw; that, a
                    // malformed version string or any connection error lands in the catch and
                    // yields false.
                    var v = cmd.ExecuteScalar().ToString();
                    return version == new Version(v);
                }
            }
            catch (Exception ex)
            {
                _logger.Warn(string.Format("还原数据库验证版本时异常：{0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// 设置版本号
        /// </summary>
        public bool SetVersion()
        {
            var version = GetType().Assembly.GetName().Version;
            //直接通过NEW的连接来操作
            var tempConn = DatabaseProvider.GetDbConnection(null);
            var cmd = tempConn.CreateCommand();
            try
            {
                using (tempConn)
                {
                    // The version string goes in as a parameter rather than being concatenated
                    // into the SQL.
                    cmd.Parameters.Add(DatabaseProvider.GetDbParameter(version.ToString(), "@value"));
                    // Writes id 'version' with pharmacyId 0, the same row CheckVersion selects;
                    // the three values rely on t_system's column order.
                    cmd.CommandText = "replace into t_system values ('version',0,@value)";
                    var temp = cmd.ExecuteNonQuery();
                    // Success means at least one affected row; any exception is logged and
                    // reported as false so OnBackupDb stops before copying.
                    return temp >= 1;
                }
            }
            catch (Exception ex)
            {
                _logger.Warn(string.Format("备份数据库时，设置版本号异常：{0}", ex.Message));
                return false;
            }
        }


        /// <summary>
        /// 头部文案切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRadioCheckedChanged(object sender, EventArgs e)
        {
            // Wired only to the backup button, but checking restore unchecks backup and raises
            // this event too, so either choice updates the state.
            _isBackup = rdb_back.Checked;
            lbl_ToolTip.Text = _isBackup ? "选择路径：" : "选择文件：";
            btn_Ok.Text = _isBackup ? "备份(Enter)" : "还原(Enter)";
            // Backup mode prefills the desktop folder so submit works without browsing; restore
            // mode clears the box so a file must be chosen.
            txt_path.Text = _isBackup ? Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) : "";
        }

        protected override void InitHotKeys()
        {
            base.InitHotKeys();
            // Hotkeys call the same handlers as the buttons, passing null EventArgs, which neither
            // handler reads.
            RegisterHotKey(Keys.None, Keys.Enter, () =>
            {
                this.OnSubmitClick(btn_Ok, null);
                return true;
            });
            RegisterHotKey(Keys.None, Keys.F, () =>
            {
                this.OnPathSelectClick(btn_Select, null);
                return true;
            });
            RegisterHotKey(Keys.None, Keys.Escape, () =>
            {
                Close();
                return true;
            });
        }
    }
}
