/*
 * Holds the application settings as private fields of one lazily created instance, and exposes
 * each setting through a static property. The constructor maps each instance field name to its
 * FieldInfo. Each property then goes through Get/Set and the string indexer, which reads a field
 * or converts a value into it by reflection. ConfigurationService saves the values, either all at
 * once through SaveConfigs or one key at a time through SaveConfigProperty, which also updates the
 * matching static property. Saving forceChange runs ForceChangeProc, which clears or records the
 * current user's login based on the old stored value and the new one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Cash.Configuration;
using Cash.Core.User;
using Cash.Entity;
using Cash.Resources;
using Cash.Support.Data;
using NLog;

namespace Cash.Configuration
{
    /// <summary>
    ///     主应用程序配置
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// Guards the creation of _instance in GetCurrentConfig.
        /// </summary>
        private static readonly object LockObj = new object();

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// The single instance whose fields back every static property below, except
        /// RemaindBinding.
        /// </summary>
        private static AppConfig _instance;
        private string _backDbPath = string.Empty;
        private bool _defaultVip;
        private string _vipCode = string.Empty;
        /// <summary>
        /// The default printer is the universal printer on LPT1, which matches the default
        /// _printerPort below.
        /// </summary>
        private string _printerName = CoreResource.UniversalPrinter + "(LPT1)";
        private string _printerPort = "LPT1";
        private string _screenName = string.Empty;
        private string _screenPort = string.Empty;
        private string _screenRate = "0";
        private string _posNum = "1";
        private bool _autoRun;
        private bool _disabledWin;
        private bool _autoCash;
        private bool _autoPrint;
        private bool _saler;
        private string _styleName = "Default";
        private bool _queryStyle;
        private string _currentServer;
        private bool _usePiats;
        private bool _needRxAuth;
        private string _serverIp = "127.0.0.1";
        private bool _isManuallySyn;
        private bool _printUserCode;
        private bool _printPromStr;
        /// <summary>
        /// Starts at 9, the lower bound that the FontSize setter clamps to.
        /// </summary>
        private float _fontSize = 9f;
        private int _color1 = -5460737;
        private int _color2 = -4596481;
        private int _color3 = -5963845;
        private int _color4 = -4144960;
        private int _color5 = -65536;
        private int _color6 = -16744448;
        private int _printerClass = 2;
        private bool _isDefaultSales;
        private string _salesColumn;
        private bool _isDefaultMat;
        private string _materialColumn;
        private bool _showBatchNum;
        private bool _forceChange;
        private bool _forcePrescription;
        private bool _printer;
        private bool _hasSetup;
        private bool _printValidate;
        private bool _tipRx;
        private bool _autoRound;
        private string _roundOption = "0";
        private bool _forbiden;
        private bool _printOff;
        private bool _printItemOff;
        private bool _voice;
        /// <summary>
        /// The only bool field given a non-default initial value; every other bool starts false.
        /// </summary>
        private bool _upload = true;
        private int _cycle;
        private int _printStandard = 1;
        private bool _forceRx;
        private bool _forceSaler;
        private bool _printMedicare;
        private string _processorId;
        private bool _autoBackup;
        private bool _printSaler;
        private bool _promiscuous;

        /// <summary>
        /// Keys are the exact field names, including the leading underscore (for example
        /// "_printerName"). The indexer and every static property look fields up by these keys.
        /// </summary>
        internal readonly Dictionary<string, FieldInfo> FieldInfos = new Dictionary<string, FieldInfo>();

        /// <summary>
        /// Runs once per instance and builds the name-to-field map that the indexer depends on.
        /// </summary>
        private AppConfig()
        {
            foreach (FieldInfo info in GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                // FieldInfos is internal, so the NonPublic filter also matches it. It is skipped
                // by name so that the map holds only setting fields.
                if (!info.IsStatic&&info.Name!="FieldInfos")
                    FieldInfos[info.Name] = info;
            }
        }

        /// <summary>
        ///     取得实例
        /// </summary>
        /// <returns></returns>
        internal static AppConfig GetCurrentConfig()
        {
            // Fast path once the instance exists. Every property access goes through here.
            if (_instance != null) return _instance;
            lock (LockObj)
            {
                // _instance is assigned before InitAppConfig runs. If InitAppConfig reads or
                // writes settings through the static properties, the nested GetCurrentConfig call
                // returns at the first check instead of building another instance. The lock allows
                // that re-entry on the same thread.
                _instance = new AppConfig();
                ConfigurationService.InitAppConfig();
            }
            return _instance;
        }

        public static void SaveConfigs()
        {
            // Reads the value stored before this save, so that ForceChangeProc compares the
            // previously saved flag with the new in-memory ForceChange.
            string oldValue = GetConfigProperty("forceChange");
            //保存 到数据库
            ConfigurationService.SaveAppConfig(GetCurrentConfig());
            ForceChangeProc(oldValue);
        }

        /// <summary>
        /// Saves one setting and then mirrors it into the static property whose name is key with
        /// its first letter upper-cased. Any exception is logged and swallowed, so the caller gets
        /// no failure signal. If the database write succeeds but the conversion fails, the stored
        /// value and the in-memory value differ.
        /// </summary>
        public static void SaveConfigProperty(string key, string value)
        {
            //保存 到数据库
            try
            {
                string oldValue = null;
                // The old value is fetched only for forceChange, because only that key needs the
                // before/after comparison in ForceChangeProc.
                if (key.Equals("forceChange"))
                {
                    oldValue = GetConfigProperty("forceChange");
                }
                ConfigurationService.SaveConfigProperty(key, value);



                // For example, "forceChange" becomes "ForceChange" and "printerName" becomes
                // "PrinterName". An empty key throws in Substring and ends up in the catch. Keys
                // with no matching public static property are only written to the database.
                PropertyInfo propertyInfos = typeof(AppConfig).GetProperty(key.Substring(0, 1).ToUpper() + key.Substring(1), BindingFlags.Public | BindingFlags.Static);
                if (propertyInfos != null)
                {
                    // Convert.ChangeType parses the string into the property type. For example,
                    // "True" becomes true for a bool property. "20" becomes 20f for FontSize, and
                    // its setter then clamps it to 18.
                    propertyInfos.SetValue(null, Convert.ChangeType(value, propertyInfos.PropertyType), null);
                }

                //强制换班的处理
                if (key.Equals("forceChange"))
                {
                    ForceChangeProc(oldValue);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(CoreResource.ErrorMsgFormat, "修改配置失败", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Queries t_posSettings_new directly and does not use the in-memory instance. The result
        /// is the stored value even when a property has been changed but not yet saved.
        /// </summary>
        public static string GetConfigProperty(string key)
        {
            var parameter = new[]
                               {
                                   DatabaseProvider.GetDbParameter(key, "@name")
                               };
            return (string)SqliteQueryRunner.QueryForScalar<string>
                (" select setValue as value from t_posSettings_new where setName = @name ", parameter, CommandType.Text);
        }

        /// <summary>
        /// 强制换班的前置操作
        /// </summary>
        /// <param name="oldValue"></param>
        private static void ForceChangeProc(string oldValue)
        {
            // With ForceChange off, every call clears the current user's login record for the
            // current pharmacy, whatever oldValue was.
            if (!ForceChange)
            {
                AuthService.ClearLoginUser(GlobalState.CurrentPharmacy.Id, GlobalState.CurrentUser.UserName);
            }

            //强制换班时取消勾选，需要记录登陆信息                                    
            if (ForceChange && oldValue.ToLower() == "false")
            {
                // Runs only on a false-to-true change, where the stored old value equals "false"
                // ignoring case. It records the login and resets the shift start to the login
                // time. Saving while the flag was already true leaves the shift start as it was.
                AuthService.SetLoginUser(GlobalState.CurrentPharmacy.Id, GlobalState.CurrentUser.UserName, GlobalState.UserLoginTime);
                GlobalState.UserShiftWorkStart = GlobalState.UserLoginTime;
            }



        }

        /// <summary>
        /// Reads or writes a setting field by its exact field name. A name missing from FieldInfos
        /// throws KeyNotFoundException from the dictionary, in both get and set.
        /// </summary>
        internal object this[string property]
        {
            get { return FieldInfos[property].GetValue(this); }
            set
            {
                FieldInfo fi = FieldInfos[property];
                Type tp = fi.FieldType;
                object val;
                if (value == null)
                {
                    // A null value resets the field to its type's default. For value types,
                    // CreateInstance builds a zero value (false for bool, 0 for int and float);
                    // reference-type fields become null.
                    val = tp.IsValueType ? tp.Assembly.CreateInstance(tp.FullName) : null;
                    fi.SetValue(this, val);
                    return;
                }
                try
                {
                    // Converts the incoming value to the field type. For example, "1" for a bool
                    // field fails because bool parsing accepts only "True" or "False", so the
                    // catch logs a warning and stores false.
                    val = Convert.ChangeType(value, tp);
                }
                catch (Exception ex)
                {
                    Logger.Warn(string.Format("{0} 转换到类型 {1} 失败！{2}", value, tp, ex.Message));
                    // On a failed conversion the field falls back to its type's default instead of
                    // keeping its previous value.
                    val = tp.IsValueType ? tp.Assembly.CreateInstance(tp.FullName) : null;
                }
                fi.SetValue(this, val);
            }
        }

        /// <summary>
        /// The boxed field value is unboxed, so T must be exactly the field's type. Get&lt;int&gt;
        /// on the float field would throw InvalidCastException.
        /// </summary>
        private static T Get<T>(string property)
        {
            return (T)GetCurrentConfig()[property];
        }

        /// <summary>
        /// Routes through the indexer, so values still pass through Convert.ChangeType before being
        /// stored.
        /// </summary>
        private static void Set<T>(string property, T value)
        {
            GetCurrentConfig()[property] = value;
        }



        #region 属性

        /// <summary>
        /// Each property below pairs with the field named by its string literal. A misspelled name
        /// compiles but throws on first access.
        /// </summary>
        public static string BackDbPath
        {
            get { return Get<string>("_backDbPath"); }
            set { Set("_backDbPath", value); }
        }

        public static bool DefaultVip
        {


            get { return Get<bool>("_defaultVip"); }
            set { Set("_defaultVip", value); }
        }

        public static string VipCode
        {
            get { return Get<string>("_vipCode"); }
            set { Set("_vipCode", value); }
        }


        public static string PrinterName
        {
            get { return Get<string>("_printerName"); }
            set { Set("_printerName", value); }
        }

        public static string PrinterPort
        {
            get { return Get<string>("_printerPort"); }
            set { Set("_printerPort", value); }
        }
        public static string ScreenName
        {
            get { return Get<string>("_screenName"); }
            set { Set("_screenName", value); }
        }

        public static string ScreenPort
        {
            get { return Get<string>("_screenPort"); }
            set { Set("_screenPort", value); }
        }

        public static string ScreenRate
        {
            get { return Get<string>("_screenRate"); }
            set { Set("_screenRate", value); }
        }

        public static string PosNum
        {
            get { return Get<string>("_posNum"); }
            set { Set("_posNum", value); }
        }

        public static bool AutoRun
        {
            get { return Get<bool>("_autoRun"); }
            set { Set("_autoRun", value); }
        }

        public static bool DisabledWin
        {
            get { return Get<bool>("_disabledWin"); }
            set { Set("_disabledWin", value); }
        }

        public static bool AutoCash
        {
            get { return Get<bool>("_autoCash"); }
            set { Set("_autoCash", value); }
        }

        public static bool AutoPrint
        {
            get { return Get<bool>("_autoPrint"); }
            set { Set("_autoPrint", value); }
        }

        public static bool Saler
        {
            get { return Get<bool>("_saler"); }
            set { Set("_saler", value); }
        }

        public static string StyleName
        {
            get { return Get<string>("_styleName"); }
            set { Set("_styleName", value); }
        }

        public static bool QueryStyle
        {
            get { return Get<bool>("_queryStyle"); }
            set { Set("_queryStyle", value); }
        }

        public static string CurrentServer
        {
            get { return Get<string>("_currentServer"); }
            set { Set("_currentServer", value); }
        }

        public static bool UsePiats
        {
            get { return Get<bool>("_usePiats"); }
            set { Set("_usePiats", value); }
        }
        public static bool NeedRxAuth
        {
            get { return Get<bool>("_needRxAuth"); }
            set { Set("_needRxAuth", value); }
        }

        public static string ServerIp
        {
            get { return Get<string>("_serverIp"); }
            set { Set("_serverIp", value); }
        }

        public static bool IsManuallySyn
        {
            get { return Get<bool>("_isManuallySyn"); }
            set { Set("_isManuallySyn", value); }
        }

        public static bool PrintUserCode
        {
            get { return Get<bool>("_printUserCode"); }
            set { Set("_printUserCode", value); }
        }

        public static bool PrintPromStr
        {
            get { return Get<bool>("_printPromStr"); }
            set { Set("_printPromStr", value); }
        }

        public static bool IsDefaultSales
        {
            get { return Get<bool>("_isDefaultSales"); }
            set { Set("_isDefaultSales", value); }
        }

        public static string SalesColumn
        {
            get { return Get<string>("_salesColumn"); }
            set { Set("_salesColumn", value); }
        }

        public static bool IsDefaultMat
        {
            get { return Get<bool>("_isDefaultMat"); }
            set { Set("_isDefaultMat", value); }
        }

        public static string MaterialColumn
        {
            get { return Get<string>("_materialColumn"); }
            set { Set("_materialColumn", value); }
        }

        public static bool ShowBatchNum
        {
            get { return Get<bool>("_showBatchNum"); }
            set { Set("_showBatchNum", value); }
        }

        public static bool ForceChange
        {
            get { return Get<bool>("_forceChange"); }
            set { Set("_forceChange", value); }
        }

        public static bool ForcePrescription
        {
            get { return Get<bool>("_forcePrescription"); }
            set { Set("_forcePrescription", value); }
        }

        public static bool Printer
        {
            get { return Get<bool>("_printer"); }
            set { Set("_printer", value); }
        }

        public static float FontSize
        {
            get { return Get<float>("_fontSize"); }
            set
            {
                // Clamps the size to the range 9 to 18 before storing it. For example, 20 is
                // stored as 18, 7 as 9, and 12 stays 12.
                float size = Math.Min(18, value);
                size = Math.Max(9, size);
                Set("_fontSize", size);
            }
        }

        public static int Color1
        {
            get { return Get<int>("_color1"); }
            set { Set("_color1", value); }
        }

        public static int Color2
        {
            get { return Get<int>("_color2"); }
            set { Set("_color2", value); }
        }

        public static int Color3
        {
            get { return Get<int>("_color3"); }
            set { Set("_color3", value); }
        }

        public static int Color4
        {
            get { return Get<int>("_color4"); }
            set { Set("_color4", value); }
        }

        public static int Color5
        {
            get { return Get<int>("_color5"); }
            set { Set("_color5", value); }
        }

        public static int Color6
        {
            get { return Get<int>("_color6"); }
            set { Set("_color6", value); }
        }

        public static int PrinterClass
        {
            get { return Get<int>("_printerClass"); }
            set { Set("_printerClass", value); }
        }

        public static bool HasSetup
        {
            get { return Get<bool>("_hasSetup"); }
            set { Set("_hasSetup", value); }
        }

        public static bool PrintValidate
        {
            get { return Get<bool>("_printValidate"); }
            set { Set("_printValidate", value); }
        }

        public static bool TipRx
        {
            get { return Get<bool>("_tipRx"); }
            set { Set("_tipRx", value); }
        }

        public static bool AutoRound
        {
            get { return Get<bool>("_autoRound"); }
            set { Set("_autoRound", value); }
        }

        public static string RoundOption
        {
            get { return Get<string>("_roundOption"); }
            set { Set("_roundOption", value); }
        }

        public static bool Forbiden
        {
            get { return Get<bool>("_forbiden"); }
            set { Set("_forbiden", value); }
        }

        public static bool PrintOff
        {
            get { return Get<bool>("_printOff"); }
            set { Set("_printOff", value); }
        }

        public static bool PrintItemOff
        {
            get { return Get<bool>("_printItemOff"); }
            set { Set("_printItemOff", value); }
        }

        /// <summary>
        /// A plain static auto-property that is not held in the instance's fields, so the indexer
        /// cannot reach it. SaveConfigProperty can still set it by reflection with the key
        /// "remaindBinding".
        /// </summary>
        public static bool RemaindBinding { get; set; }

        public static bool Voice
        {
            get { return Get<bool>("_voice"); }
            set { Set("_voice", value); }
        }
        public static bool Upload
        {
            get { return Get<bool>("_upload"); }
            set { Set("_upload", value); }
        }
        public static int Cycle
        {
            get { return Get<int>("_cycle"); }
            set { Set("_cycle", value); }
        }

        public static int PrintStandard
        {
            get { return Get<int>("_printStandard"); }
            set { Set("_printStandard", value); }
        }

        public static bool ForceRx
        {
            get { return Get<bool>("_forceRx"); }
            set { Set("_forceRx", value); }
        }

        public static bool ForceSaler
        {
            get { return Get<bool>("_forceSaler"); }
            set { Set("_forceSaler", value); }
        }

        public static bool PrintMedicare
        {
            get { return Get<bool>("_printMedicare"); }
            set { Set("_printMedicare", value); }
        }

        public static string ProcessorId
        {
            get { return Get<string>("_processorId"); }
            set { Set("_processorId", value); }
        }

        public static bool AutoBackup
        {
            get { return Get<bool>("_autoBackup"); }
            set { Set("_autoBackup", value); }
        }
        public static bool PrintSaler
        {
            get { return Get<bool>("_printSaler"); }
            set { Set("_printSaler", value); }
        }

        public static bool Promiscuous
        {
            get { return Get<bool>("_promiscuous"); }
            set { Set("_promiscuous", value); }
        }


        #endregion
    }
}
