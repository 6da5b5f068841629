/*
 * Provides a lasting client identifier as a GUID string. The identifier is kept both in a system
 * setting and in a 16-byte profile.pid file one folder above the application's common data path.
 * ClientId reads the setting first and falls back to the file. It makes a new GUID when neither
 * gives a usable value, and it writes the file whenever the file is absent. ClientFile reads and
 * writes the GUID's raw bytes.
 */
using System;
using System.Linq;

using System.IO;
using NLog;
using System.Windows.Forms;

namespace Cash.Configuration
{
    public  static class SystemConfig
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

               
        private static String _clientId;

        /// <summary>
        /// GUIDs rejected as client IDs; a match, compared in upper case, forces a new GUID to be
        /// generated and saved.
        /// </summary>
        private static  readonly string[] WrongGuids = new string[] { "FF0AACE0-6F0F-4A23-B6A9-7CB1F924AE97",
            "1163EDB7-AC43-4B3D-97D1-798850ADA55B","88B4F682-80BA-4A81-98B0-F0195C8C5D4D","51B56EC1-7C21-46CC-8661-39D3A978025E"};
        public static String ClientId
        {
            get
            {
                // After the first lookup the value is cached, so later calls skip the setting
                // store.
                if (string.IsNullOrEmpty(_clientId))
                { 
                    _clientId = ConfigSettingService.GetSystemValue("clientId");
                    if (string.IsNullOrEmpty(_clientId))
                    {
                        _clientId = ClientFile;
                        if (!string.IsNullOrEmpty(_clientId))
                        {
                            ConfigSettingService.SetSystemValue("clientId", _clientId);
                        }
                    }


                    // Runs after the file fallback, so a rejected value read from the file is also
                    // replaced.
                    if (string.IsNullOrEmpty(_clientId) || (WrongGuids.Contains(_clientId.ToUpper())))
                    {
                        _clientId = Guid.NewGuid().ToString();
                        ConfigSettingService.SetSystemValue("clientId", _clientId); 
                    }

                    Logger.Info(Application.CommonAppDataPath);
                }

                // Checked on every call, so a deleted profile file is recreated from the cached
                // ID.
                if (string.IsNullOrEmpty(ClientFile))
                {
                    ClientFile = _clientId;  
                }

                return _clientId;
            }            
        }

        public static String ClientFile
        {
            get
            {
                string filePath = Application.CommonAppDataPath + "/../profile.pid";
                if (File.Exists(filePath))
                {
                    FileStream fs = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    byte[] bytes = new byte[16];
                    // Reads up to 16 bytes, the size of a GUID's binary form.
                    fs.Read(bytes, 0, 16);

                    Guid g = new Guid(bytes);

                    fs.Close();
                    return g.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            private set
            {
                string filePath = Application.CommonAppDataPath + "/../profile.pid";                 
                // FileMode.Create replaces any existing file.
                FileStream fs = File.Open(filePath, FileMode.Create, FileAccess.Write, FileShare.Read);

                // Throws if value cannot be parsed as a GUID string.
                Guid g = new Guid(value);
                byte[] bytes = g.ToByteArray();

                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
            }
        }
    }
}
