/*
 * Sets up the local SQLite store at startup and moves settings kept in the 2.0 program data into
 * it. InitDB creates the Cash3 folder tree under the application data path and copies a bundled
 * database in when the data file is absent or empty. It then calls InitTable, which creates
 * missing tables, adds missing columns and runs the one-time 2.0 import, in that order. The import
 * first brings the 2.0 database up to the tables and columns it reads (AddTable_2_0,
 * AddField_2_0), then reads those tables and the 2.0 config files and writes each area through a
 * business-layer class; most areas sit in their own try block, so one failure is logged and the
 * rest continue. A flag row in update_version_info, set only when the import finishes, stops it
 * from running again; UnBind drops the main database's tables.
 */
using Cash.Core.Database.BLL;
using Cash.Core.Database.DAL;
using Cash.Helper;
using Cash.LogManager;
using Cash.Model.Enum;
using Cash.Model.PCModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Cash.Core.Database
{
    /// <summary>
    /// Has no fields, so every call works only through the static SqLiteHelper, the BLL/DAL classes
    /// and the file system, and a fresh instance is enough for any call. InitDB is the entry point
    /// that leads to every private step; InitTable, TableIsExist and UnBind are public as well.
    /// </summary>
    public class DBHelper
    {
        /// <summary>
        /// Folders come first, then the database file, then InitTable. The file copy needs the data
        /// folder to exist already, because File.Copy does not create the target directory.
        /// </summary>
        public void InitDB()
        {
            //数据库文件指定目录
            string path = Path.Combine(PathHelper.ApplicationData(), "Cash3");
            // Directory.CreateDirectory also succeeds when the folder already exists, so the
            // Exists test only skips a needless call. The same pattern repeats for the six
            // sub-folders below, each placed directly under this root, e.g.
            // ApplicationData()\Cash3\data.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            //数据库配置文件夹指定目录
            string path_config = Path.Combine(path, "config");
            if (!Directory.Exists(path_config))
            {
                Directory.CreateDirectory(path_config);
            }
            string path_sound = Path.Combine(path, "sound");
            if (!Directory.Exists(path_sound))
            {
                Directory.CreateDirectory(path_sound);
            }
            string path_brand = Path.Combine(path, "brand");
            if (!Directory.Exists(path_brand))
            {
                Directory.CreateDirectory(path_brand);
            }
            string path_images = Path.Combine(path, "images");
            if (!Directory.Exists(path_images))
            {
                Directory.CreateDirectory(path_images);
            }
            //数据库文件夹指定目录
            string path_data = Path.Combine(path, "data");
            if (!Directory.Exists(path_data))
            {
                Directory.CreateDirectory(path_data);
            }
            string path_voice = Path.Combine(path, "voice_broadcast_cache");
            if (!Directory.Exists(path_voice))
            {
                Directory.CreateDirectory(path_voice);
            }
            //数据库全路径
            string db = Path.Combine(path_data, "cash3_data.db");
            // A missing data file is filled from the copy shipped under the program's
            // Resources\DataBase folder. Copying without overwrite is enough because the target
            // was just found absent. If the bundled file is missing, File.Copy throws and InitDB
            // stops before InitTable runs.
            if (!File.Exists(db)) //检测数据库文件是否存在
            {
                //不存在则拷贝
                File.Copy(AppDomain.CurrentDomain.BaseDirectory + @"\Resources\DataBase\cash3_data.db", db);
            }
            else
            {
                FileInfo fi = new FileInfo(db);
                // A zero-length file holds no tables, so it is replaced by the bundled copy, this
                // time with overwrite set to true because the target exists. Any file of one byte
                // or more is kept as it is, whatever it contains.
                if (fi.Length == 0)
                {
                    //不存在则拷贝
                    File.Copy(AppDomain.CurrentDomain.BaseDirectory + @"\Resources\DataBase\cash3_data.db", db, true);
                }
            }
            //初始化表
            InitTable();
        }

        #region 表初始化

        /// <summary>
        /// 初始化表
        /// </summary>
        public void InitTable()
        {
            // Order matters. AddField reads other_config, hot_key and ticket_config, which
            // AddTable creates when they are missing. Check2_0Data reads update_version_info,
            // which AddTable also creates. Every step checks before it changes anything, so
            // running InitTable on each start leaves an up-to-date store unchanged.
            AddTable();
            AddField();
            Check2_0Data();
        }
        //添加新字段
        private void AddField()
        {
            // Upgrades tables that already exist. The select with limit 1 is used only for the
            // column names of the returned DataTable. A column is added only when its name is
            // absent, so a rerun never adds one twice. When the helper returns null for a table,
            // all checks for that table are skipped.
            var merchant_info = SqLiteHelper.ExecuteDataTable("select * from other_config limit 1");
            bool result;
            if (merchant_info != null)
            {
                result = merchant_info.Columns.Contains("is_member");
                if (!result)//不包含
                {
                    // SQLite's ALTER TABLE ADD with a DEFAULT gives existing rows that default, so
                    // the seeded other_config row with id 1 reads is_member = 0 right after this
                    // runs.
                    SqLiteHelper.ExecuteNonQuery("alter table other_config add is_member int default 0");
                }
                result = merchant_info.Columns.Contains("is_member_code");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table other_config add is_member_code int default 0");
                }

            }
            // hot_key gets four extra text columns with no default; existing rows read them as
            // NULL until a value is stored.
            var hotkey = SqLiteHelper.ExecuteDataTable("select * from hot_key limit 1");
            if (hotkey != null)
            {
                result = hotkey.Columns.Contains("member_pay");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table hot_key add member_pay text");
                }
                result = hotkey.Columns.Contains("member_recharge");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table hot_key add member_recharge text");
                }
                result = hotkey.Columns.Contains("member_pay_detail");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table hot_key add member_pay_detail text");
                }
                result = hotkey.Columns.Contains("member_recharge_detail");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table hot_key add member_recharge_detail text");
                }
            }
            // This query has no limit, so every ticket_config row is loaded just to read the
            // column names; with the default seed that is two rows, id 1 and id 2.
            var printconfig = SqLiteHelper.ExecuteDataTable("select * from ticket_config");
            if (printconfig != null)
            {
                // Font columns come in pairs: an is_*_font switch that defaults to 1 and a *_font
                // value that defaults to 2. For example, both seeded rows get is_money_font = 1
                // and money_font = 2. body_font stands alone with default 0.
                result = printconfig.Columns.Contains("body_font");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add body_font text default 0");
                }
                result = printconfig.Columns.Contains("is_pay_status_font");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add is_pay_status_font text default 1");
                }
                result = printconfig.Columns.Contains("pay_status_font");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add pay_status_font text default 2");
                }
                result = printconfig.Columns.Contains("is_money_font");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add is_money_font text default 1");
                }
                result = printconfig.Columns.Contains("money_font");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add money_font text default 2");
                }
                result = printconfig.Columns.Contains("is_remark_font");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add is_remark_font text default 1");
                }
                result = printconfig.Columns.Contains("remark_font");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add remark_font text default 2");
                }
                // Header, merchant QR code and print-field switches follow. The free-text columns
                // among them (header_content, merchant_qrcode_title, merchant_qrcode_content) are
                // added with no default and read as NULL.
                result = printconfig.Columns.Contains("is_header");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add is_header text default 0");
                }
                result = printconfig.Columns.Contains("header_content");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add header_content text ");
                }
                result = printconfig.Columns.Contains("is_merchant_qrcode");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add is_merchant_qrcode text default 0");
                }
                result = printconfig.Columns.Contains("merchant_qrcode_title");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add merchant_qrcode_title text ");
                }
                result = printconfig.Columns.Contains("merchant_qrcode_content");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add merchant_qrcode_content text ");
                }
                result = printconfig.Columns.Contains("merchant_qrcode_width");
                if (!result)//不包含
                {
                    // The default of 90 for merchant_qrcode_width matches the qrcode_width of 90
                    // that AddTable writes into both seeded ticket_config rows.
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add merchant_qrcode_width text default 90");
                }
                // Each is_print_* switch defaults to 1, so existing rows start with all of them
                // set to 1.
                result = printconfig.Columns.Contains("is_print_merchant_name");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add is_print_merchant_name text default 1");
                }
                result = printconfig.Columns.Contains("is_print_merchant_no");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add is_print_merchant_no text default 1");
                }
                result = printconfig.Columns.Contains("is_print_busness_type");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add is_print_busness_type text default 1");
                }
                result = printconfig.Columns.Contains("is_print_cashier");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add is_print_cashier text default 1");
                }
                result = printconfig.Columns.Contains("is_print_terminal_name");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add is_print_terminal_name text default 1");
                }
                result = printconfig.Columns.Contains("is_print_terminal_no");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add is_print_terminal_no text default 1");
                }
                result = printconfig.Columns.Contains("is_sync_data");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add is_sync_data text default 1");
                }
                // leave_blank_num is the last check; existing rows receive the default 1.
                result = printconfig.Columns.Contains("leave_blank_num");//不包含
                if (!result)
                {
                    SqLiteHelper.ExecuteNonQuery("alter table ticket_config add leave_blank_num text default 1");
                }


            }
        }
        //添加新表
        private void AddTable()
        {
            //表:2.0商户表：create_time merchant_name access_token memo state storeid username key
            if (!TableIsExist("merchant_info"))
            {
                // Most columns carry no declared type, so SQLite stores whatever value each insert
                // or update supplies without conversion. Only id is typed: INTEGER PRIMARY KEY
                // AUTOINCREMENT makes it the rowid and makes SQLite keep its internal
                // sqlite_sequence table, which UnBind's name filter leaves in place.
                string sql = @"CREATE TABLE 'merchant_info'('id' INTEGER PRIMARY KEY AUTOINCREMENT,
                 [merchant_no],[merchant_name],[merchant_person] ,[merchant_phone] ,[login_phone] 
                ,[store_id] ,[store_name] ,[terminal_no] ,[terminal_id] 
                ,[access_token] ,[serial_num],[is_oem] ,[oem_info])";
                SqLiteHelper.ExecuteNonQuery(sql);
                // CrerateRow seeds a single row with id 1, so the new table holds one row whose
                // other columns are NULL.
                CrerateRow("merchant_info");
            }

            //3.0新增表 用户信息表
            if (!TableIsExist("user_info"))
            {
                // user_info gets no starting row; the 2.0 import passes accounts to LoginBLL.
                // agreement_version and is_agreement default to 0.
                string sql = @"CREATE TABLE 'user_info'('id' INTEGER PRIMARY KEY AUTOINCREMENT,[user_id] ,
                [user_name] ,[nick_name] ,[login_email] ,[login_phone],[login_account],[user_type],[role_type],[auto_login] ,
                [login_pwd],[agreement_version] default 0,[is_agreement] default 0)";
                SqLiteHelper.ExecuteNonQuery(sql);
            }
            //表:机器配置表
            if (!TableIsExist("terminal_config_info"))
            {
                // One configuration row with id 1 is created. simple_keyboard_state and version
                // default to 0, and every other column starts NULL. The 2.0 import supplies values
                // for these fields through TerminalConfigBLL.
                string sql = @"CREATE TABLE 'terminal_config_info'('id' INTEGER PRIMARY KEY AUTOINCREMENT,[remember_pwd] ,
                [auto_login],[float_win_left] ,[float_win_top],[uni_print_receipt],[simple_keyboard_state] default 0,[simple_left],[simple_top],[handover_time_flag],[version] default 0,[brand],[model])";
                SqLiteHelper.ExecuteNonQuery(sql);
                CrerateRow("terminal_config_info");
            }
            //识别信息配置表
            if (!TableIsExist("discern_info"))
            {
                // discern_info is seeded with row id 1 and all fields NULL. The 2.0 import maps
                // pc_fast_pay into it, including a translated discern_type code.
                string sql = @"CREATE TABLE 'discern_info'('id' INTEGER PRIMARY KEY AUTOINCREMENT,
               [is_discern],[discern_type],[amplify_multiple] ,[is_money_confirm],[is_chinese],[is_resist_disturb],[cash_style])";
                SqLiteHelper.ExecuteNonQuery(sql);
                CrerateRow("discern_info");
            }
            //OCR定位配置表 discern_ocr_info
            if (!TableIsExist("discern_ocr_info"))
            {
                // Stores one rectangle as left, top, width and height. The 2.0 import builds a
                // Rectangle from pc_ocr's columns of the same names.
                string sql = @"CREATE TABLE 'discern_ocr_info'('id' INTEGER PRIMARY KEY AUTOINCREMENT,
                [left],[top] ,[width],[height])";
                SqLiteHelper.ExecuteNonQuery(sql);
                CrerateRow("discern_ocr_info");
            }
            //窗体配置表 discern_win_info
            if (!TableIsExist("discern_win_info"))
            {
                // Holds a rectangle plus class_name, number and the horizontal_index and
                // vertical_index spacings, matching the WindowInfo fields that are filled from the
                // 2.0 window section.
                string sql = @"CREATE TABLE 'discern_win_info'('id' INTEGER PRIMARY KEY AUTOINCREMENT,
                [class_name],[left] ,[top],[width],[height],[number],[horizontal_index],[vertical_index])";
                SqLiteHelper.ExecuteNonQuery(sql);
                CrerateRow("discern_win_info");
            }
            //矩形配置表 discern_feature_info
            if (!TableIsExist("discern_feature_info"))
            {
                // Each row holds two rectangles, feature_* and money_*, each given as width,
                // height, left and top. They mirror FeaturesInfo.FeatureRect and MoneyRect in the
                // import.
                string sql = @"CREATE TABLE 'discern_feature_info'('id' INTEGER PRIMARY KEY AUTOINCREMENT,
                [feature_width],[feature_height] ,[feature_left],[feature_top],[money_width],
                [money_height],[money_left],[money_top])";
                SqLiteHelper.ExecuteNonQuery(sql);
                CrerateRow("discern_feature_info");
            }
            //串口识别配置表 discern_serialport_info
            if (!TableIsExist("discern_serialport_info"))
            {
                // Serial settings: input_port, output_port and baudrate, filled during the import
                // from pc_fast_pay's virtual_serialport_input, pay_com and baudrate.
                string sql = @"CREATE TABLE 'discern_serialport_info'('id' INTEGER PRIMARY KEY AUTOINCREMENT,
                [input_port],[output_port] ,[baudrate])";
                SqLiteHelper.ExecuteNonQuery(sql);
                CrerateRow("discern_serialport_info");
            }
            //超级OCR识别配置表 discern_super_ocr_info
            if (!TableIsExist("discern_super_ocr_info"))
            {
                // Every super-OCR column defaults to 0, so the seeded row reads as an all-zero
                // area with all switches off until values are stored.
                string sql = @"CREATE TABLE 'discern_super_ocr_info'('id' INTEGER PRIMARY KEY AUTOINCREMENT,
                [left] default 0,[top] default 0,[width] default 0,[height] default 0,[blur_switch] default 0,[reverse_switch] default 0
                ,[identify_chinese] default 0,[threshold_value] default 0,[dilate_value] default 0
                ,[erode_value] default 0,[interfere_value] default 0)";
                SqLiteHelper.ExecuteNonQuery(sql);
                CrerateRow("discern_super_ocr_info");
            }
            //打印机配置表 printer_config_info
            if (!TableIsExist("printer_config_info"))
            {
                //is_scancode_kitchen 是否扫码自动浮窗打印厨打
                string sql = @"CREATE TABLE 'printer_config_info'('id' INTEGER PRIMARY KEY AUTOINCREMENT,
                [print_type] DEFAULT 0,[print_name] ,[print_ip],[print_port] ,[print_baudrate],[print_serialport]
                ,[print_lptport],[is_scancode_kitchen]  DEFAULT 0 ,[is_scancode_settle]  DEFAULT 0,[is_default] DEFAULT 0,[sort] DEFAULT 0)";
                // Only print_type, the two scan-code switches, is_default and sort have defaults,
                // all 0. The seeded row id 1 therefore has those five at 0 and the rest NULL.
                SqLiteHelper.ExecuteNonQuery(sql);
                CrerateRow("printer_config_info");
            }
            //收款配置表 payment_config
            if (!TableIsExist("payment_config"))
            {
                // Created without CrerateRow because this table needs non-null starting values;
                // the explicit insert below supplies them.
                string sql = @"CREATE TABLE 'payment_config'('id' INTEGER PRIMARY KEY AUTOINCREMENT,
                [voice_status],[voice_size] ,[big_pay],[big_pay_fee] ,[receivable_printer]
                ,[refund_printer],[pre_print] ,[output_paycode],[pay_close_success],[scan_code_time],[pay_success_time],[nomoney_open_simple],[round_set])";
                SqLiteHelper.ExecuteNonQuery(sql);
                // Seeds row id 1 with voice_size 50, big_pay_fee 50000, output_paycode 1,
                // scan_code_time 60, pay_success_time 3000 and nomoney_open_simple 1. The import
                // falls back to the same 60 and 3000 when the 2.0 config lacks scan_time or
                // count_down, so both paths give one default. The other columns stay NULL.
                string sql2 = @"INSERT INTO payment_config ([id],[voice_size],[big_pay_fee],[output_paycode],
                            [scan_code_time],[pay_success_time],[nomoney_open_simple]) values(1,'50','50000','1','60','3000','1')";
                SqLiteHelper.ExecuteNonQuery(sql2);
            }
            //小票配置表 ticket_config
            if (!TableIsExist("ticket_config"))
            {
                string sql = @"CREATE TABLE 'ticket_config'('id' INTEGER PRIMARY KEY AUTOINCREMENT,
                [ticket_type],[ticket_count] ,[merchant_custom],[is_qrcode] ,[is_remark]
                ,[remark_content] ,[ticket_time],[merchant_custom_name],[ticket_print_width],[qrcode_width],[is_discount])";
                SqLiteHelper.ExecuteNonQuery(sql);
                // Seeds two rows in one INSERT: id 1 with ticket_type 1 and id 2 with ticket_type
                // 2, each with count 1, time 3, QR width 90 and the switches at 0. The import
                // updates them through the id lists {1} and {2}, so these ids must not change.
                string sql2 = @"INSERT INTO ticket_config ([id],[ticket_type],[ticket_count],[merchant_custom],[is_qrcode],[is_remark],[ticket_time],[is_discount],[qrcode_width]) values(1,1,1,0,0,0,3,0,90),(2,2,1,0,0,0,3,0,90)";
                SqLiteHelper.ExecuteNonQuery(sql2);
            }
            //快捷键配置表 hot_key
            if (!TableIsExist("hot_key"))
            {
                string sql = @"CREATE TABLE 'hot_key'('id' INTEGER PRIMARY KEY AUTOINCREMENT,
                [visual],[refund] ,[detail],[prelicensing] ,[print_last_ticket]
                ,[simple_cash] ,[work_sett],[handover_quit],[print_static],[print_detail],[print_last_hand])";
                SqLiteHelper.ExecuteNonQuery(sql);
                // The seeded row id 1 starts with NULL in every key column. AddField then appends
                // the member_* columns, so a fresh table and an upgraded one end with the same
                // column set.
                CrerateRow("hot_key");
            }
            //订单打印表 order_info
            if (!TableIsExist("order_info"))
            {
                //order_type 0 :扫码枪扫码 1：二维码二次扫码  2: 静态码自动播报 
                string sql = @"CREATE TABLE 'order_info'('id' INTEGER PRIMARY KEY AUTOINCREMENT,
               [merchant_no], [out_trade_no],[terminal_trace],[terminal_time],[order_type] DEFAULT 0 ,[pre_status] DEFAULT 0,
                [is_print] DEFAULT 0,[is_play] DEFAULT 0,[is_push] DEFAULT 0,[add_time])";
                // Rows are not seeded. The import inserts one row for each 2.0 order not yet
                // present, and it writes order_type 3 for 2.0 rows whose order_style is '02'.
                SqLiteHelper.ExecuteNonQuery(sql);
            }
            //清屏配置表 clear_plat
            if (!TableIsExist("clear_plat"))
            {
                string sql = @"CREATE TABLE 'clear_plat'('id' INTEGER PRIMARY KEY AUTOINCREMENT,
                [clear_type],[vk_code] ,[key_msg],[mouse_x_axis] ,[mouse_y_axis]
                ,[number] ,[time],[pay_type],[write_back] ,[write_back_number] ,[write_back_x],[write_back_y])";
                // clear_plat starts empty; the import fills it with one entry per clear step read
                // from the 2.0 data.
                SqLiteHelper.ExecuteNonQuery(sql);
            }
            //开机加载表 boot_order
            if (!TableIsExist("boot_order"))
            {
                // boot_order is the only table here whose id is declared text, with no primary
                // key, so it can hold the string ids copied from 2.0 pc_boot_order rows.
                string sql = @"CREATE TABLE 'boot_order'('id' text,
                [time] ,[path],[number],[add_time],[update_time])";
                SqLiteHelper.ExecuteNonQuery(sql);
            }
            //其他配置表 other_config
            if (!TableIsExist("other_config"))
            {
                //is_work_sett 3.0修改为 是否汆零 
                //is_detail 3.0修改 为 是手否开启快速合并单收款
                //number 3.0修改为 每笔快速合并收款 最大次数
                string sql = @"CREATE TABLE 'other_config'('id' INTEGER PRIMARY KEY AUTOINCREMENT 
                ,[is_boot_order],[float_window],[show_last],[msg_window],[msg_show_time],[number],
                [is_work_sett],[is_pre],[is_huabei],[is_detail],[is_scancode_refund],[automatic_write_off],[network_agent],
                [proxy_server],[proxy_server_port],[auto_clear_plat])";
                SqLiteHelper.ExecuteNonQuery(sql);
                // Seeds row id 1 with float_window, is_work_sett and is_detail set to 1. Every
                // other column, including those AddField adds later, keeps NULL or its default.
                string sql2 = @"INSERT INTO other_config ([id],[float_window],[is_work_sett],[is_detail]) values(1,1,1,1)";
                SqLiteHelper.ExecuteNonQuery(sql2);

            }
            //登录信息表 login_info
            if (!TableIsExist("login_info"))
            {
                string sql = @"CREATE TABLE 'login_info'('id' INTEGER PRIMARY KEY AUTOINCREMENT,[user_id] ,[login_start_time] )";
                // login_info starts empty; the import records one entry through
                // LoginBLL.LoginInfo.
                SqLiteHelper.ExecuteNonQuery(sql);
            }
            //文件菜单表 menu_info
            if (!TableIsExist("menu_info"))
            {
                string sql = @"CREATE TABLE 'menu_info'('id' INTEGER PRIMARY KEY AUTOINCREMENT,[btn_str] )";
                SqLiteHelper.ExecuteNonQuery(sql);
                // menu_info rows are written through MenuConfigDAL instead of raw SQL. The three
                // button labels are passed in one AddInfo call right after the table is created,
                // so this happens once per fresh table.
                MenuConfigDAL menuConfigDAL = new MenuConfigDAL();
                List<MenuInfoModel> menLst = new List<MenuInfoModel>()
                {
                   new MenuInfoModel(){id=1,btn_str="明细"},
                   new MenuInfoModel(){id=1,btn_str="交班"},
                   new MenuInfoModel(){id=1,btn_str="设置"}
                };
                menuConfigDAL.AddInfo(menLst);
            }
            //--多区域识别配置
            if (!TableIsExist("discern_multiple_area"))
            {
                //shortcut_key 快捷键
                //is_multiple_area  是否开启快捷键多区域
                //first_type  第一多区域
                //second_type  第二多区域
                //OCR定位标志
                //feature_*  特征矩形区域
                //money_*    金额矩形区域
                string sql = @"CREATE TABLE [discern_multiple_area](
                        'id' INTEGER PRIMARY KEY AUTOINCREMENT
                        ,[first_type] int default 0
                        ,[second_type] int default 0
                        ,[shortcut_key] text
                        ,[ocr_width] int default 0
                        ,[ocr_height] int default 0
                        ,[ocr_top] int default 0
                        ,[ocr_left] int default 0
                        ,[feature_width] int default 0
                        ,[feature_height] int default 0
                        ,[feature_top] int default 0
                        ,[feature_left] int default 0
                        ,[money_width] int default 0
                        ,[money_height] int default 0
                        ,[money_top] int default 0
                        ,[money_left] int default 0)";
                SqLiteHelper.ExecuteNonQuery(sql);
                // The seeded row id 1 takes 0 for every int column and NULL for shortcut_key, the
                // only column without a default.
                CrerateRow("discern_multiple_area");
            }
            //升级版本信息表 update_version_info
            if (!TableIsExist("update_version_info"))
            {
                string sql = @"CREATE TABLE 'update_version_info'('id' INTEGER PRIMARY KEY AUTOINCREMENT,[is_update] ,[update_time],[update_source_version],[update_destion_version])";
                SqLiteHelper.ExecuteNonQuery(sql);
                // Holds the import flag. The seeded row id 1 has is_update NULL, and Check2_0Data
                // skips the import only once the value read back is true.
                CrerateRow("update_version_info");
            }
        }
        /// <summary>
        /// 新建数据行 没有则添加行数据
        /// </summary>
        /// <param name="tableName"></param>
        private void CrerateRow(string tableName)
        {
            // The table name is joined into the SQL text because SQLite parameters cannot stand
            // for identifiers; the callers pass fixed names only. The insert runs right after
            // CREATE TABLE, so id 1 cannot already exist and the primary key holds.
            string sql = @"INSERT INTO " + tableName + " ([id]) values (1)";
            SqLiteHelper.ExecuteNonQuery(sql);
        }
        /// <summary>
        /// 判断表是否存在
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public bool TableIsExist(string tableName, bool is2_0 = false)
        {
            // Counts the sqlite_master rows whose type is 'table' and whose name equals the
            // parameter. SQLite's '=' on text is case-sensitive by default, so the name must be
            // spelled as the table was created.
            string sql = @"select count(*)  from sqlite_master where type='table' and name = @TableName";
            SQLiteParameter[] pars ={
                new SQLiteParameter("@TableName",tableName)
                };
            DataTable dbTable = new DataTable();
            // is2_0 sends the same query to the 2.0 database through Query2_0DataTable; the
            // default false checks the main database. The DataTable created above is only a
            // placeholder that either call replaces.
            if (is2_0)
            {
                dbTable = SqLiteHelper.Query2_0DataTable(sql, pars);
            }
            else
            {
                dbTable = SqLiteHelper.ExecuteDataTable(sql, pars);
            }

            // A null result or an empty table yields false, so a failed query counts as 'absent'
            // and the callers here go on to CREATE TABLE. Otherwise the single count cell is
            // parsed: '1' gives true and '0' gives false.
            if (dbTable != null && dbTable.Rows.Count > 0)
            {
                int count = int.Parse(dbTable.Rows[0][0].ToString());
                return count > 0 ? true : false;
            }

            return false;
        }

        #endregion



        /// <summary>
        /// 解除绑定
        /// </summary>
        public void UnBind()
        {
            #region 删除表 OR 删除数据行
            // Lists every table of the main database by name and drops each one whose name does
            // not contain 'sqlite'. That filter keeps SQLite's own tables such as sqlite_sequence,
            // which cannot be dropped, and also keeps any other table with that word in its name.
            // A later InitTable call would recreate and reseed the dropped tables, including a
            // fresh update_version_info row that no longer carries the import flag.
            string sql_tables = "SELECT name FROM sqlite_master WHERE type='table' ORDER BY name";
            DataTable dbTable = SqLiteHelper.ExecuteDataTable(sql_tables);
            if (dbTable != null && dbTable.Rows.Count > 0)
            {
                for (int i = 0; i < dbTable.Rows.Count; i++)
                {
                    string tableName = dbTable.Rows[i][0].ToString();
                    if (!tableName.Contains("sqlite"))
                    {
                        // Tables are dropped one at a time in the name order the query returns,
                        // each name used exactly as sqlite_master lists it.
                        string sql_dro = "DROP TABLE " + tableName;
                        SqLiteHelper.ExecuteNonQuery(sql_dro);
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// 2.0升级3.0检测
        /// </summary>
        private void Check2_0Data()
        {
            //是否提示升级
            var update_info = new UpdateVersionBLL().Query();
            // The flag is written only at the end of a completed import, so while it stays true
            // this method returns at once and the 2.0 data is not read again.
            if (update_info.is_update)
            {
                return;
            }
            //2.0配置文件是否存在
            if (!File.Exists(PathHelper.Config2_0Path_Config) ||
                !File.Exists(PathHelper.Config2_0Path_Print) ||
                !File.Exists(PathHelper.DB2_0Path))
            {
                // All three 2.0 files must exist: the main config, the print config and the 2.0
                // database. If any is missing, the method returns without setting the flag, so the
                // same check repeats at the next start.
                return;
            }
            // The outer try covers the reads and the steps that have no try of their own, namely
            // the ControlBLL settings and the final config writes. An exception there skips
            // everything after it, including the flag, so the import is tried again at the next
            // start. Steps with their own try log the error and let the rest continue.
            try
            {
                //文件存在--另外处理数据库  如果没有则为新的新建表，
                //有则查询字段是否存在，不存在则添加，存在则更新数据
                //初始化表 
                AddTable_2_0();
                //添加字段
                AddField_2_0();
                // The schema steps above run first so the tables queried here exist in the 2.0
                // database. Each QueryData call uses a new Pc2_0BLL instance. pc_clearplatform_new
                // is not among the tables AddTable_2_0 creates, and the clear-screen step below
                // treats a null result for it as a separate case.
                DataTable any_info = new Pc2_0BLL().QueryData("pc_any_config");
                DataTable boot_info = new Pc2_0BLL().QueryData("pc_boot_order");
                DataTable clear_info = new Pc2_0BLL().QueryData("pc_clearplatform_new");
                DataTable error_info = new Pc2_0BLL().QueryData("pc_error_log");
                DataTable fast_info = new Pc2_0BLL().QueryData("pc_fast_pay");
                DataTable hot_info = new Pc2_0BLL().QueryData("pc_hot_key");
                DataTable login_info = new Pc2_0BLL().QueryData("pc_login_info");
                DataTable merchant_info = new Pc2_0BLL().QueryData("pc_merchant_config");
                DataTable multiple_info = new Pc2_0BLL().QueryData("pc_multiple_area");
                DataTable ocr_info = new Pc2_0BLL().QueryData("pc_ocr");
                DataTable orderPrint_info = new Pc2_0BLL().QueryData("pc_order_print");
                DataTable pay_info = new Pc2_0BLL().QueryData("pc_pay_config");
                DataTable printer_info = new Pc2_0BLL().QueryData("pc_printer_info");
                DataTable terminal_info = new Pc2_0BLL().QueryData("pc_terminal_info");
                DataTable ticket_info = new Pc2_0BLL().QueryData("pc_ticket_config");
                DataTable user_info = new Pc2_0BLL().QueryData("pc_user_info");
                // Settings are read one key at a time from the 2.0 main config file, by section
                // and key. The later steps test most of these values with string.IsNullOrEmpty or
                // a comparison with '1' before using them.
                var is_sacn_window = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                    , "IsSacnWindow", PathHelper.Config2_0Path_Config);
                var count_down = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                    , "count_down", PathHelper.Config2_0Path_Config);
                var scan_time = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                    , "scan_time", PathHelper.Config2_0Path_Config);
                var brand = Common.LocalResources.Read(Common.Global.GlobalData.SecComputerInfo
                    , "brand", PathHelper.Config2_0Path_Config);
                var computer_model = Common.LocalResources.Read(Common.Global.GlobalData.SecComputerInfo
                 , "model", PathHelper.Config2_0Path_Config);
                var weishu = Common.LocalResources.Read(Common.Global.GlobalData.SecOthers
                  , "TotalFillStyle", PathHelper.Config2_0Path_Config);
                var is_change_time = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                  , "IsChangeTime", PathHelper.Config2_0Path_Config);
                var detailSwitch = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                 , "detailSwitch", PathHelper.Config2_0Path_Config);
                var zoomTimes = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                 , "zoomTimes", PathHelper.Config2_0Path_Config);
                var preventBlink = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                 , "preventBlink", PathHelper.Config2_0Path_Config);
                var no_enter_scancode = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                 , "NoEnterScanCode", PathHelper.Config2_0Path_Config);
                var fail_open = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                 , "FailClose", PathHelper.Config2_0Path_Config);
                var fail_int = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                 , "FailInterval", PathHelper.Config2_0Path_Config);
                var clear_plat = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                 , "ClearPlat", PathHelper.Config2_0Path_Config);
                var key_board = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                 , "KeyBoard", PathHelper.Config2_0Path_Config);
                var play_failed = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                 , "PlayFailed", PathHelper.Config2_0Path_Config);
                var scan_refund = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                 , "ScanRefund", PathHelper.Config2_0Path_Config);
                var find_hide_win = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                 , "FindHideWin", PathHelper.Config2_0Path_Config);
                var prevent_disturb = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                 , "prevent_disturb", PathHelper.Config2_0Path_Config);
                var chi_disturb = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                 , "chiDisturb", PathHelper.Config2_0Path_Config);
                var keyboard_status = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings
                 , "keyBoardstatus", PathHelper.Config2_0Path_Config);
                // ScreenStyle is read from the SecOthers section but written back near the end
                // under SecSettings.
                var screen_style = Common.LocalResources.Read(Common.Global.GlobalData.SecOthers
                 , "ScreenStyle", PathHelper.Config2_0Path_Config);
                var threshold_num = Common.LocalResources.Read(Common.Global.GlobalData.SecOthers
                 , "ThresholdNum", PathHelper.Config2_0Path_Config);
                #region 其他配置
                //匹配类
                var class_name = Common.LocalResources.Read(Common.Global.GlobalData.SecWindowDiscern, "class_name", PathHelper.Config2_0Path_Config);
                //匹配 长度
                var win_width = Common.LocalResources.Read(Common.Global.GlobalData.SecWindowDiscern, "Width", PathHelper.Config2_0Path_Config);
                //匹配 高度
                var win_height = Common.LocalResources.Read(Common.Global.GlobalData.SecWindowDiscern, "Height", PathHelper.Config2_0Path_Config);
                //匹配 起始位置X 
                var l_loc = Common.LocalResources.Read(Common.Global.GlobalData.SecWindowDiscern, "loc_x", PathHelper.Config2_0Path_Config);
                //匹配 起始位置Y
                var win_top = Common.LocalResources.Read(Common.Global.GlobalData.SecWindowDiscern, "loc_y", PathHelper.Config2_0Path_Config);
                //匹配  数量
                var win_number = Common.LocalResources.Read(Common.Global.GlobalData.SecWindowDiscern, "number", PathHelper.Config2_0Path_Config);
                //水平间距
                var horizontal_index = Common.LocalResources.Read(Common.Global.GlobalData.SecWindowDiscern, "xIndex", PathHelper.Config2_0Path_Config);
                //垂直间距
                var vertical_index = Common.LocalResources.Read(Common.Global.GlobalData.SecWindowDiscern, "yIndex", PathHelper.Config2_0Path_Config);
                //开机加载
                var is_boot_order = Common.LocalResources.Read(Common.Global.GlobalData.SecOthers, "IsBootOrder"
                    , PathHelper.Config2_0Path_Config);
                //一键清屏
                var clear_plat_style = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings, "clearplatformstyle"
                    , PathHelper.Config2_0Path_Config);
                //扫码枪开启
                var is_settle = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings, "Settle", PathHelper.Config2_0Path_Config);
                //扫码枪开启
                var is_kitchen = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings, "Kitchen", PathHelper.Config2_0Path_Config);
                //虚拟串口
                var dataBits = Common.LocalResources.Read(Common.Global.GlobalData.SecVirtualSerial, "dataBits", PathHelper.Config2_0Path_Config);
                //虚拟串口
                var stopBits = Common.LocalResources.Read(Common.Global.GlobalData.SecVirtualSerial, "stopBits", PathHelper.Config2_0Path_Config);
                //虚拟串口
                var parity = Common.LocalResources.Read(Common.Global.GlobalData.SecVirtualSerial, "parity", PathHelper.Config2_0Path_Config);
                var euLptEncodca = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings, "LptEncod", PathHelper.Config2_0Path_Config);
                //ocr区域
                var ocr_xy = Common.LocalResources.Read(Common.Global.GlobalData.SecDiscern, "OCRLocation", PathHelper.Config2_0Path_Config);
                var chi_simple_win = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings, "SimpleWindows",
                    PathHelper.Config2_0Path_Config);
                var float_top = Common.LocalResources.Read(Common.Global.GlobalData.SecSuspension,
                    "top", PathHelper.Config2_0Path_Config);
                var float_left = Common.LocalResources.Read(Common.Global.GlobalData.SecSuspension,
                   "left", PathHelper.Config2_0Path_Config);
                var rem_pwd = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings,
                 "remember_account", PathHelper.Config2_0Path_Config);
                var auto_login = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings,
                 "autologin", PathHelper.Config2_0Path_Config);
                var sucess_text = Common.LocalResources.Read(Common.Global.GlobalData.SecWindowDiscern,
                "success", PathHelper.Config2_0Path_Config);
                // These merchant values are used only when the 2.0 database has no
                // pc_terminal_info row; see the merchant step below.
                var merchant_no = Common.LocalResources.Read(Common.Global.GlobalData.SecMerchantName,
                "merchant_no", PathHelper.Config2_0Path_Config);
                var merchant_name = Common.LocalResources.Read(Common.Global.GlobalData.SecMerchantName,
                "merchant_name", PathHelper.Config2_0Path_Config);
                var merchant_person = Common.LocalResources.Read(Common.Global.GlobalData.SecMerchantName,
                "merchant_person", PathHelper.Config2_0Path_Config);
                var merchant_phone = Common.LocalResources.Read(Common.Global.GlobalData.SecMerchantName,
                "merchant_phone", PathHelper.Config2_0Path_Config);
                var storeid = Common.LocalResources.Read(Common.Global.GlobalData.SecMerchantName,
                "storeid", PathHelper.Config2_0Path_Config);
                var store_name = Common.LocalResources.Read(Common.Global.GlobalData.SecMerchantName,
                "store_name", PathHelper.Config2_0Path_Config);
                var terminal_no = Common.LocalResources.Read(Common.Global.GlobalData.SecMerchantName,
                "terminal_no", PathHelper.Config2_0Path_Config);
                var serial_num = Common.LocalResources.Read(Common.Global.GlobalData.SecMerchantName,
                "serial_num", PathHelper.Config2_0Path_Config);
                var access_token = Common.LocalResources.Read(Common.Global.GlobalData.SecMerchantName,
                "access_token", PathHelper.Config2_0Path_Config);
                // The eight feature_* and money_* strings feed the two rectangles of the feature
                // step, which runs only when all eight are non-empty and the 2.0 feature image
                // exists.
                var feature_width = Common.LocalResources.Read(Common.Global.GlobalData.SecDiscern,
                   "FeatureWidth", PathHelper.Config2_0Path_Config);
                var feature_height = Common.LocalResources.Read(Common.Global.GlobalData.SecDiscern,
                "FeatureHeight", PathHelper.Config2_0Path_Config);
                var feature_top = Common.LocalResources.Read(Common.Global.GlobalData.SecDiscern,
                  "FeatureTop", PathHelper.Config2_0Path_Config);
                var feature_left = Common.LocalResources.Read(Common.Global.GlobalData.SecDiscern,
                "FeatureLeft", PathHelper.Config2_0Path_Config);
                var money_width = Common.LocalResources.Read(Common.Global.GlobalData.SecDiscern,
                  "MoneyWidth", PathHelper.Config2_0Path_Config);
                var money_height = Common.LocalResources.Read(Common.Global.GlobalData.SecDiscern,
                "MoneyHeight", PathHelper.Config2_0Path_Config);
                var money_top = Common.LocalResources.Read(Common.Global.GlobalData.SecDiscern,
                  "MoneyTop", PathHelper.Config2_0Path_Config);
                var money_left = Common.LocalResources.Read(Common.Global.GlobalData.SecDiscern,
                "MoneyLeft", PathHelper.Config2_0Path_Config);
                //打印机
                var print_status = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings, "IsOpen", PathHelper.Config2_0Path_Print);
                // These keys are read from the print config file instead of the main one, under
                // the same section name.
                var print_brand = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings, "SHMC", PathHelper.Config2_0Path_Print);
                var print_noble = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings, "SHH", PathHelper.Config2_0Path_Print);
                var print_device = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings, "ZDH", PathHelper.Config2_0Path_Print);
                var print_bus = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings, "JYLB", PathHelper.Config2_0Path_Print);
                var print_cashier = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings, "SYY", PathHelper.Config2_0Path_Print);
                var print_status_ = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings, "ZFZT", PathHelper.Config2_0Path_Print);
                var print_order = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings, "DDH", PathHelper.Config2_0Path_Print);
                var print_time = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings, "ZFSJ", PathHelper.Config2_0Path_Print);
                var print_money = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings, "JYJE", PathHelper.Config2_0Path_Print);
                var print_number = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings, "DYWC", PathHelper.Config2_0Path_Print);
                var print_terminal = Common.LocalResources.Read(Common.Global.GlobalData.SecSettings, "KBH", PathHelper.Config2_0Path_Print);

                #endregion
                #region 其他配置  
                //开机启动
                if (Tool.PowerBoot.GetAutoStart(true))
                {
                    // When GetAutoStart(true) returns true, auto start is applied again through
                    // Start; otherwise Stop is called, so PowerBoot is told the state explicitly
                    // either way.
                    Tool.PowerBoot.Start();
                }
                else
                {
                    Tool.PowerBoot.Stop();
                }
                //boot_order
                ControlBLL controlBLL = new ControlBLL();
                // Each ControlBLL update in this part runs only when the 2.0 value is present,
                // either a non-empty config string or a non-DBNull cell, so settings missing from
                // the 2.0 data keep whatever the main database already holds.
                if (!string.IsNullOrEmpty(is_boot_order))
                {
                    controlBLL.Update(RegulateType.bootOrder, Core.Extend.ConvertExtend.ToBool(is_boot_order));
                }
                //快速合并单
                if (!string.IsNullOrEmpty(detailSwitch))
                {
                    controlBLL.Update(RegulateType.MergeOrders, Core.Extend.ConvertExtend.ToBool(detailSwitch));
                }
                //快速合并单进场汆零开关
                if (!string.IsNullOrEmpty(scan_refund))
                {
                    // Config strings such as ScanRefund pass through ConvertExtend.ToBool before
                    // the update, while the database cells below are handed over as their string
                    // form.
                    controlBLL.Update(RegulateType.scanCodeRefund, Core.Extend.ConvertExtend.ToBool(scan_refund));
                }
                //失败惩罚
                if (merchant_info != null && merchant_info.Rows.Count > 0 &&
                     merchant_info.Rows[0]["auto_clear_platform"] != DBNull.Value)
                {
                    // auto_clear_platform comes from pc_merchant_config, whose seed row from
                    // AddTable_2_0 holds '0', and is handed over as text under failPenalty.
                    controlBLL.Update(RegulateType.failPenalty, merchant_info.Rows[0]["auto_clear_platform"].ToString());
                }
                // Only the first pc_any_config row is read. AddTable_2_0 seeds exactly one, and
                // AddField_2_0 adds any of the proxy, write-off and show_last columns an existing
                // table lacked, so the named cells below exist.
                if (any_info != null && any_info.Rows.Count > 0)
                {
                    //浮动窗口
                    if (any_info.Rows[0]["float_window"] != DBNull.Value)
                    {
                        controlBLL.Update(RegulateType.floatingWindow
                            , any_info.Rows[0]["float_window"].ToString());
                    }
                    //识别完关闭
                    if (any_info.Rows[0]["show_last"] != DBNull.Value)
                    {
                        controlBLL.Update(RegulateType.identifyComplete
                            , any_info.Rows[0]["show_last"].ToString());

                    }
                    //远程消息窗口
                    if (any_info.Rows[0]["message_window"] != DBNull.Value)
                    {
                        controlBLL.Update(RegulateType.remoteMessageWindow
                            , any_info.Rows[0]["message_window"].ToString());
                    }
                    //显示时间
                    if (any_info.Rows[0]["msg_show_time"] != DBNull.Value)
                    {
                        controlBLL.Update(RegulateType.MessageDisplayTime
                            , any_info.Rows[0]["msg_show_time"].ToString());
                    }
                    //交班空汆零
                    if (any_info.Rows[0]["work_settlement"] != DBNull.Value)
                    {
                        controlBLL.Update(RegulateType.workSettlement
                        , any_info.Rows[0]["work_settlement"].ToString());
                    }
                    //预授权收款
                    if (any_info.Rows[0]["preauth_pay"] != DBNull.Value)
                    {
                        controlBLL.Update(RegulateType.preauthPayment
                            , any_info.Rows[0]["preauth_pay"].ToString());
                    }
                    //花呗
                    if (any_info.Rows[0]["hua_bei"] != DBNull.Value)
                    {
                        controlBLL.Update(RegulateType.huabei
                            , any_info.Rows[0]["hua_bei"].ToString());
                    }
                    //自动核销
                    if (any_info.Rows[0]["automatic_write_off"] != DBNull.Value)
                    {
                        controlBLL.Update(RegulateType.autoOffset
                       , any_info.Rows[0]["automatic_write_off"].ToString());
                    }
                    //网络代理
                    if (Core.Extend.ConvertExtend.ToBool(any_info.Rows[0]["network_agent"]))
                    {
                        int port;
                        // The proxy settings are taken only when network_agent converts to true.
                        // int.TryParse leaves port at 0 when proxy_server_port is empty or not a
                        // number: '8080' gives 8080 and '' gives 0.
                        int.TryParse(any_info.Rows[0]["proxy_server_port"].ToString(), out port);
                        controlBLL.SaveProxy(true, any_info.Rows[0]["proxy_server"].ToString(), port);
                    }
                    else
                    {
                        // Otherwise an off state with an empty server and port 0 is saved.
                        controlBLL.SaveProxy(false, "", 0);
                    }
                }

                controlBLL = null;
                #endregion

                #region 开机加载数据迁移
                try
                {
                    BootOrderBLL dal = new BootOrderBLL();
                    // Boot-order entries are replaced as a whole, and only when the 2.0 table has
                    // rows: every current boot_order row is deleted by id, then each 2.0 row is
                    // inserted with its original id. An empty 2.0 table leaves the current entries
                    // untouched.
                    if (boot_info != null && boot_info.Rows.Count > 0)
                    {
                        var lst = dal.Query();
                        foreach (var item in lst)
                        {
                            dal.Delete(item.id);
                        }
                        foreach (DataRow item in boot_info.Rows)
                        {
                            // time and number go through ConvertExtend.ToInt. The null tests on
                            // path, add_time and update_time compare with null, while an empty
                            // cell holds DBNull, whose ToString() is the empty string, so a
                            // missing value ends up as '' either way.
                            dal.Insert(new BootOrderModel()
                            {
                                id = item["id"].ToString(),
                                time = Core.Extend.ConvertExtend.ToInt(item["time"].ToString()),
                                number = Core.Extend.ConvertExtend.ToInt(item["number"].ToString()),
                                path = item["path"]==null?"": item["path"].ToString(),
                                add_time = item["add_time"] == null ? "" : item["add_time"].ToString(),
                                update_time = item["update_time"] == null ? "" : item["update_time"].ToString()
                            });
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[boot_order]脚本执行错误", ex);
                }
                #endregion

                #region 一键清屏迁移
                try
                {

                    CleartPlatBLL dal = new CleartPlatBLL();
                    IniHelper helper = new IniHelper();
                    List<ClearPlatModel> clear_plat_lst = new List<ClearPlatModel>();
                    // A null clear_info selects the older sources, chosen by the config value
                    // clearplatformstyle. A non-null result, even one with no rows, takes the
                    // branch below that copies 3.0-shaped rows.
                    if (clear_info == null)
                    {
                        #region 1.0 2.0数据迁移
                        // Style '3' and a missing style import nothing. '0' reads key-based steps,
                        // '1' reads mouse-coordinate steps, and any other value also imports
                        // nothing.
                        if (!string.IsNullOrEmpty(clear_plat_style) && clear_plat_style != "3")
                        {
                            //total_fill 的类型数组
                            List<string> total_fill_lst = new List<string>(); ;
                            if (File.Exists(PathHelper.Config2_0Path_TotalFill))
                            {

                                // The total-fill file is optional. Its section names, one per pay
                                // type, decide which entries get write-back settings; without the
                                // file the list stays empty and write_back stays false.
                                total_fill_lst = helper.GetAllSectionNames(PathHelper.Config2_0Path_TotalFill).ToList();
                            }
                            if (clear_plat_style == "0")
                            {
                                #region 2.0 按键
                                // Key mode: each row of pc_clear_platform_config becomes a
                                // clear_type 2 entry carrying its key text. Mouse and write-back
                                // fields are zeroed before the optional total-fill lookup.
                                var clear_lst = new Pc2_0BLL().QueryData("pc_clear_platform_config");
                                if (clear_lst?.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in clear_lst.Rows)
                                    {
                                        ClearPlatModel model = new ClearPlatModel();
                                        model.id = Guid.NewGuid().ToString();
                                        model.clear_type = 2;
                                        model.vk_code = "0";
                                        model.key_msg = dr["key"].ToString();
                                        model.mouse_x_axis = 0;
                                        model.mouse_y_axis = 0;
                                        // The stored number is raised by one, so 2 becomes 3,
                                        // while time is taken as stored. int.Parse means a
                                        // non-numeric cell throws and ends the clear-screen step
                                        // for all rows; the catch below logs it.
                                        model.number = int.Parse(dr["number"].ToString()) + 1;
                                        model.time = int.Parse(dr["time"].ToString());
                                        model.pay_type = dr["cleartype"].ToString();
                                        model.write_back = false;
                                        model.write_back_number = 0;
                                        model.write_back_x = 0;
                                        model.write_back_y = 0;
                                        //回写设置
                                        if (total_fill_lst.Count > 0 && total_fill_lst.Contains(model.pay_type))
                                        {
                                            // Write-back is on only when the pay type's section
                                            // has IsTotalFill equal to '1'. Its point and count
                                            // are then parsed from the same section.
                                            model.write_back = Common.LocalResources.Read(model.pay_type
                                                , "IsTotalFill", PathHelper.Config2_0Path_TotalFill).ToString() == "1"; ;
                                            if (model.write_back)
                                            {
                                                model.write_back_x = int.Parse(Common.LocalResources.Read(model.pay_type
                                                    , "pointX", PathHelper.Config2_0Path_TotalFill).ToString());
                                                model.write_back_y = int.Parse(Common.LocalResources.Read(model.pay_type
                                                    , "pointY", PathHelper.Config2_0Path_TotalFill).ToString());
                                                model.write_back_number = int.Parse(Common.LocalResources.Read(model.pay_type
                                                    , "number", PathHelper.Config2_0Path_TotalFill).ToString());
                                            }
                                        }
                                        clear_plat_lst.Add(model);
                                    }
                                }
                                #endregion
                            }
                            else if (clear_plat_style == "1")
                            {
                                #region 2.0 坐标
                                // Coordinate mode: each row of pc_recording_clearplatform becomes
                                // a clear_type 1 entry with the recorded pointX, pointY and
                                // number. This branch converts with ConvertExtend.ToInt instead of
                                // int.Parse.
                                var clear_lst = new Pc2_0BLL().QueryData("pc_recording_clearplatform");
                                if (clear_lst?.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in clear_lst.Rows)
                                    {
                                        ClearPlatModel model = new ClearPlatModel();
                                        model.id = Guid.NewGuid().ToString();
                                        model.clear_type = 1;
                                        model.vk_code = "0";
                                        model.key_msg = "";
                                        model.mouse_x_axis = Core.Extend.ConvertExtend.ToInt(dr["pointX"]);
                                        model.mouse_y_axis = Core.Extend.ConvertExtend.ToInt(dr["pointY"]);
                                        model.number = Core.Extend.ConvertExtend.ToInt(dr["number"]);
                                        model.pay_type = dr["cleartype"]?.ToString();
                                        model.write_back = false;
                                        model.write_back_number = 0;
                                        model.write_back_x = 0;
                                        model.write_back_y = 0;
                                        // The coordinate rows carry no time value, so every entry
                                        // from this branch gets a fixed 300.
                                        model.time = 300;
                                        //回写设置
                                        if (total_fill_lst.Count > 0 && total_fill_lst.Contains(model.pay_type))
                                        {
                                            // The write-back switch and its values also go through
                                            // ConvertExtend here, in line with the rest of this
                                            // branch.
                                            model.write_back = Core.Extend.ConvertExtend.ToBool(Common.LocalResources.Read(model.pay_type
                                                , "IsTotalFill", PathHelper.Config2_0Path_TotalFill));
                                            if (model.write_back)
                                            {
                                                model.write_back_x = Core.Extend.ConvertExtend.ToInt(Common.LocalResources.Read(model.pay_type
                                                    , "pointX", PathHelper.Config2_0Path_TotalFill));
                                                model.write_back_y = Core.Extend.ConvertExtend.ToInt(Common.LocalResources.Read(model.pay_type
                                                    , "pointY", PathHelper.Config2_0Path_TotalFill));
                                                model.write_back_number = Core.Extend.ConvertExtend.ToInt(Common.LocalResources.Read(model.pay_type
                                                    , "number", PathHelper.Config2_0Path_TotalFill));
                                            }
                                        }
                                        clear_plat_lst.Add(model);
                                    }
                                }
                                #endregion
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region 3.0处理
                        if (clear_info.Rows.Count > 0)
                        {
                            foreach (DataRow dr in clear_info.Rows)
                            {
                                ClearPlatModel model = new ClearPlatModel();
                                // Rows already in the 3.0 shape are copied field for field; only
                                // id is replaced, by a new GUID string per row.
                                model.id = Guid.NewGuid().ToString();
                                model.clear_type = Core.Extend.ConvertExtend.ToInt(dr["clear_type"]);
                                model.vk_code = dr["vk_code"]?.ToString();
                                model.key_msg = dr["key_msg"]?.ToString();
                                model.mouse_x_axis = Core.Extend.ConvertExtend.ToInt(dr["mouse_x_axis"]);
                                model.mouse_y_axis = Core.Extend.ConvertExtend.ToInt(dr["mouse_y_axis"]);
                                model.number = Core.Extend.ConvertExtend.ToInt(dr["number"]);
                                model.pay_type = dr["pay_type"].ToString();
                                model.write_back = Core.Extend.ConvertExtend.ToBool(dr["write_back"]);
                                model.write_back_number = Core.Extend.ConvertExtend.ToInt(dr["write_back_number"]);
                                model.write_back_x = Core.Extend.ConvertExtend.ToInt(dr["write_back_x"]);
                                model.write_back_y = Core.Extend.ConvertExtend.ToInt(dr["write_back_y"]);
                                model.time = Core.Extend.ConvertExtend.ToInt(dr["time"]);
                                clear_plat_lst.Add(model);
                            }
                        }

                        #endregion
                    }
                    // The existing clear_plat content is cleared and replaced only when at least
                    // one entry was built, so an empty result leaves the current entries
                    // untouched.
                    if (clear_plat_lst.Count > 0)
                    {
                        dal.Clear();
                        dal.Insert(clear_plat_lst);
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[clear_plat]脚本执行错误", ex);
                }
                #endregion

                #region 识别配置 
                // One DiscernBLL instance serves all the recognition sub-steps below, each wrapped
                // in its own try.
                DiscernBLL bll = new DiscernBLL();
                #region discern_info
                try
                {
                    // Only pc_fast_pay's first row is used. AddTable_2_0 seeds it with
                    // fast_pay_type '0' and is_open '0', and AddField_2_0 makes sure
                    // fast_pay_confirm exists.
                    if (fast_info != null && fast_info.Rows.Count > 0)
                    {
                        DiscernModel info = new DiscernModel();
                        info.is_discern = Core.Extend.ConvertExtend.ToBool(fast_info.Rows[0]["is_open"]);
                        int type;
                        // int.TryParse leaves type at 0 for an empty or non-numeric cell. Codes 5
                        // and below are cast straight to DiscernType, 7 becomes serialPort and 9
                        // becomes parallelPort. 6, 8 and anything above 9 become none with
                        // recognition switched off; for example, type 8 gives discern_type none
                        // and is_discern false even when is_open was 1.
                        int.TryParse(fast_info.Rows[0]["fast_pay_type"].ToString(), out type);
                        if (type <= 5)
                        {
                            info.discern_type = (DiscernType)type;
                        }
                        else if (type == 7)
                        {
                            info.discern_type = DiscernType.serialPort;
                        }
                        else if (type == 9)
                        {
                            info.discern_type = DiscernType.parallelPort;
                        }
                        else
                        {
                            info.discern_type = DiscernType.none;
                            info.is_discern = false;
                        }
                        // amplify_multiple defaults to 1 and is replaced only when zoomTimes
                        // parses as a double: '1.5' gives 1.5, while '' or 'x' keeps 1.
                        info.amplify_multiple = 1;
                        double amplify_multiple;
                        if (!string.IsNullOrEmpty(zoomTimes) && double.TryParse(zoomTimes, out amplify_multiple))
                        {
                            info.amplify_multiple = amplify_multiple;
                        }
                        // The money-confirm switch comes from the database row; the Chinese and
                        // disturbance switches come from the config keys chiDisturb and
                        // prevent_disturb.
                        info.is_money_confirm = Core.Extend.ConvertExtend.ToBool(fast_info.Rows[0]["fast_pay_confirm"]);
                        info.is_chinese = Core.Extend.ConvertExtend.ToBool(chi_disturb);
                        info.is_resist_disturb = Core.Extend.ConvertExtend.ToBool(prevent_disturb);
                        bll.Update(info);
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[discern_info]脚本执行错误", ex);
                }
                #endregion

                #region discern_feature_info
                try
                {
                    // All eight values must be present and the 2.0 feature image must exist,
                    // otherwise nothing is written. int.Parse then needs each value to be an
                    // integer; a bad value throws into the catch below before the image is copied.
                    if (!string.IsNullOrEmpty(feature_left) && !string.IsNullOrEmpty(feature_top) &&
                        !string.IsNullOrEmpty(feature_width) && !string.IsNullOrEmpty(feature_height) &&

                      !string.IsNullOrEmpty(money_left) && !string.IsNullOrEmpty(money_top) &&
                        !string.IsNullOrEmpty(money_width) && !string.IsNullOrEmpty(money_height) && File.Exists(PathHelper.FeatureImg2_0Path))
                    {
                        // Example: FeatureLeft 10, FeatureTop 20, FeatureWidth 100 and
                        // FeatureHeight 40 give FeatureRect (10, 20, 100, 40). The money rectangle
                        // is built the same way from its own four keys.
                        FeaturesInfo mdoel = new FeaturesInfo();
                        mdoel.FeatureRect = new Rectangle()
                        {
                            X = int.Parse(feature_left),
                            Y = int.Parse(feature_top),
                            Width = int.Parse(feature_width),
                            Height = int.Parse(feature_height)
                        };
                        mdoel.MoneyRect = new Rectangle()
                        {
                            X = int.Parse(money_left),
                            Y = int.Parse(money_top),
                            Width = int.Parse(money_width),
                            Height = int.Parse(money_height)
                        };
                        // The image copy overwrites the current feature image and runs before
                        // UpdateFeatureInfo, so if the copy fails neither the file nor the stored
                        // rectangles change.
                        File.Copy(PathHelper.FeatureImg2_0Path, PathHelper.FeatureImg, true);
                        bll.UpdateFeatureInfo(mdoel);
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[discern_feature_info]脚本执行错误", ex);
                }
                #endregion

                #region 多区域识别
                try
                {
                    // Copies the first pc_multiple_area row. In a table created by AddTable_2_0
                    // every int column defaults to 0, so a row that has only its seed imports as
                    // all zeros with an empty shortcut_key.
                    if (multiple_info != null && multiple_info.Rows.Count > 0)
                    {
                        MultipleAreaInfo info = new MultipleAreaInfo();
                        info.first_type = Core.Extend.ConvertExtend.ToInt(multiple_info.Rows[0]["first_type"]);
                        info.second_type = Core.Extend.ConvertExtend.ToInt(multiple_info.Rows[0]["second_type"]);
                        info.shortcut_key = multiple_info.Rows[0]["shortcut_key"].ToString();
                        info.ocr_width = Core.Extend.ConvertExtend.ToInt(multiple_info.Rows[0]["ocr_width"]);
                        info.ocr_height = Core.Extend.ConvertExtend.ToInt(multiple_info.Rows[0]["ocr_height"]);
                        info.ocr_top = Core.Extend.ConvertExtend.ToInt(multiple_info.Rows[0]["ocr_top"]);
                        info.ocr_left = Core.Extend.ConvertExtend.ToInt(multiple_info.Rows[0]["ocr_left"]);
                        info.feature_width = Core.Extend.ConvertExtend.ToInt(multiple_info.Rows[0]["feature_width"]);
                        info.feature_height = Core.Extend.ConvertExtend.ToInt(multiple_info.Rows[0]["feature_height"]);
                        info.feature_top = Core.Extend.ConvertExtend.ToInt(multiple_info.Rows[0]["feature_top"]);
                        info.feature_left = Core.Extend.ConvertExtend.ToInt(multiple_info.Rows[0]["feature_left"]);
                        info.money_width = Core.Extend.ConvertExtend.ToInt(multiple_info.Rows[0]["money_width"]);
                        info.money_height = Core.Extend.ConvertExtend.ToInt(multiple_info.Rows[0]["money_height"]);
                        info.money_top = Core.Extend.ConvertExtend.ToInt(multiple_info.Rows[0]["money_top"]);
                        info.money_left = Core.Extend.ConvertExtend.ToInt(multiple_info.Rows[0]["money_left"]);
                        bll.UpdateMultiple(info);
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[discern_multiple_area]脚本执行错误", ex);
                }
                #endregion

                #region ocr区域
                try
                {
                    if (ocr_info != null && ocr_info.Rows.Count > 0)
                    {
                        // int.Parse needs all four pc_ocr cells to hold integers. In a row seeded
                        // by AddTable_2_0 with only an id they are empty, so the parse throws and
                        // this step is logged and skipped.
                        Rectangle rect = new Rectangle(int.Parse(ocr_info.Rows[0]["left"].ToString()),
                             int.Parse(ocr_info.Rows[0]["top"].ToString()),
                             int.Parse(ocr_info.Rows[0]["width"].ToString()),
                             int.Parse(ocr_info.Rows[0]["height"].ToString()));

                        bll.UpdateOcrInfo(rect);
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[discern_ocr_info]脚本执行错误", ex);
                }
                #endregion

                #region 串口识别配置--virtual_serialport_input,pay_com,baudrate
                try
                {
                    if (fast_info != null && fast_info.Rows.Count > 0)
                    {
                        // Serial recognition settings also come from the first pc_fast_pay row:
                        // virtual_serialport_input becomes input_port, pay_com becomes
                        // output_port, and baudrate goes through ConvertExtend.ToInt.
                        SerialPortInfo model = new SerialPortInfo();
                        model.input_port = fast_info.Rows[0]["virtual_serialport_input"].ToString();
                        model.output_port = fast_info.Rows[0]["pay_com"].ToString();
                        model.baudrate = Core.Extend.ConvertExtend.ToInt(fast_info.Rows[0]["baudrate"].ToString());
                        bll.UpdateSerialPort(model);
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[discern_serialport_info]脚本执行错误", ex);
                }
                #endregion

                #region 超级识别配置  reverseSwitch 翻转 -- blurSwitch--zoomNum放大--thresholdNum阀值
                // dilateNum 膨胀 ---erodeNum 腐蚀 --interfereNum 干扰
                try
                {
                    if (ocr_info != null && ocr_info.Rows.Count > 0)
                    {
                        // Uses the same pc_ocr row as the OCR step but converts with
                        // ConvertExtend.ToInt instead of int.Parse.
                        SuperOcrInfo model = new SuperOcrInfo();
                        model.AreaInfo = new Rectangle(Core.Extend.ConvertExtend.ToInt(ocr_info.Rows[0]["left"].ToString()),
                            Core.Extend.ConvertExtend.ToInt(ocr_info.Rows[0]["top"].ToString()),
                            Core.Extend.ConvertExtend.ToInt(ocr_info.Rows[0]["width"].ToString()),
                            Core.Extend.ConvertExtend.ToInt(ocr_info.Rows[0]["height"].ToString()));
                        // The two switches are true only for the exact string '1'; IdentifyChinese
                        // is set to false for every import.
                        model.reverseSwitch = ocr_info.Rows[0]["reverseSwitch"].ToString() == "1";
                        model.blurSwitch = ocr_info.Rows[0]["blurSwitch"].ToString() == "1";
                        model.thresholdValue = Core.Extend.ConvertExtend.ToInt(ocr_info.Rows[0]["thresholdNum"].ToString());
                        model.dilateValue = Core.Extend.ConvertExtend.ToInt(ocr_info.Rows[0]["dilateNum"].ToString());
                        model.erodeValue = Core.Extend.ConvertExtend.ToInt(ocr_info.Rows[0]["erodeNum"].ToString());
                        model.IdentifyChinese = false;
                        model.interfereValue = Core.Extend.ConvertExtend.ToInt(ocr_info.Rows[0]["interfereNum"].ToString());
                        Rectangle rect = new Rectangle(
                            Core.Extend.ConvertExtend.ToInt(ocr_info.Rows[0]["left"].ToString()),
                            Core.Extend.ConvertExtend.ToInt(ocr_info.Rows[0]["top"].ToString()),
                            Core.Extend.ConvertExtend.ToInt(ocr_info.Rows[0]["width"].ToString()),
                            Core.Extend.ConvertExtend.ToInt(ocr_info.Rows[0]["height"].ToString()));
                        bll.UpdateSuperOcrInfo(model);
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[discern_super_ocr_info]脚本执行错误", ex);
                }
                #endregion

                #region 窗体配置表
                try
                {
                    // The concatenation is non-empty when any one of the six window values is
                    // present. int.Parse then needs l_loc, win_top, win_width, win_height and
                    // win_number each to be an integer, and a failure goes to the catch below. The
                    // two spacings use ConvertExtend.ToInt.
                    if (!string.IsNullOrEmpty(class_name+ l_loc+ win_top + win_width+ win_height+ win_number))
                    {
                        WindowInfo model = new WindowInfo();
                        model.class_name = class_name;
                        model.Rect = new Rectangle(int.Parse(l_loc), int.Parse(win_top), int.Parse(win_width), int.Parse(win_height));
                        model.number = int.Parse(win_number);
                        model.horizontal_index = Core.Extend.ConvertExtend.ToInt(horizontal_index);
                        model.vertical_index = Core.Extend.ConvertExtend.ToInt(vertical_index);
                        bll.UpdateWinInfo(model);
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[discern_win_info]脚本执行错误", ex);
                }
                #endregion
                #endregion

                #region 快捷键配置

                try
                {
                    if (hot_info != null && hot_info.Rows.Count > 0)
                    {

                        HotKeyBLL bll_hot = new HotKeyBLL();
                        HotKeyModel model = new HotKeyModel();
                        // The 2.0 column names differ from the model's: receivables feeds visual,
                        // worksettlement feeds work_sett, printeragain feeds print_last_ticket and
                        // handoverout feeds handover_quit; the others keep their names.
                        // AddField_2_0 has already added handoverout, printstatic, printdetail,
                        // printlasthand and simple_cash when absent.
                        model.visual = hot_info.Rows[0]["receivables"].ToString();
                        model.refund = hot_info.Rows[0]["refund"].ToString();
                        model.detail = hot_info.Rows[0]["detail"].ToString();
                        model.work_sett = hot_info.Rows[0]["worksettlement"].ToString();
                        model.print_last_ticket = hot_info.Rows[0]["printeragain"].ToString();
                        model.prelicensing = hot_info.Rows[0]["prelicensing"].ToString();
                        model.handover_quit = hot_info.Rows[0]["handoverout"].ToString();
                        model.print_static = hot_info.Rows[0]["printstatic"].ToString();
                        model.print_detail = hot_info.Rows[0]["printdetail"].ToString();
                        model.print_last_hand = hot_info.Rows[0]["printlasthand"].ToString();
                        model.simple_cash = hot_info.Rows[0]["simple_cash"].ToString();
                        bll_hot.SetHotKey(model);
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[hot_key]脚本执行错误", ex);
                }
                #endregion

                #region 商户-门店信息
                //terminal_info
                try
                {
                    // A pc_terminal_info row takes priority: the merchant fields of its first row
                    // are used and the merchant values from the config file are ignored.
                    if (terminal_info != null && terminal_info.Rows.Count > 0)
                    {
                        MerchantInfoBLL bll_merchant = new MerchantInfoBLL();
                        MerchantInfoModel info = new MerchantInfoModel();
                        info.access_token = terminal_info.Rows[0]["access_token"].ToString();
                        info.merchant_name = terminal_info.Rows[0]["merchant_name"].ToString();
                        info.merchant_no = terminal_info.Rows[0]["merchant_no"].ToString();
                        info.merchant_person = terminal_info.Rows[0]["merchant_person"].ToString();
                        info.merchant_phone = terminal_info.Rows[0]["merchant_phone"].ToString();
                        info.storeid = terminal_info.Rows[0]["storeid"].ToString();
                        info.store_name = terminal_info.Rows[0]["store_name"].ToString();
                        info.terminal_no = terminal_info.Rows[0]["terminal_no"].ToString();
                        bll_merchant.Update(info);
                    }
                    else
                    {
                        MerchantInfoBLL bll_merchant = new MerchantInfoBLL();
                        MerchantInfoModel info = new MerchantInfoModel();
                        // Without such a row, the values from the config file's merchant section
                        // are used, and the stored access token is first passed through
                        // MD5Helper.AccessTokenDecode.
                        info.access_token = MD5Helper.AccessTokenDecode(access_token);
                        info.merchant_name = merchant_name;
                        info.merchant_no = merchant_no;
                        info.merchant_person = merchant_person;
                        info.merchant_phone = merchant_phone;
                        info.storeid = storeid;
                        info.store_name = store_name;
                        info.terminal_no = terminal_no;
                        bll_merchant.Update(info);
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[merchant_info]脚本执行错误", ex);
                }

                #endregion

                #region 商户配置
                ///pay_config
                try
                {
                    if (pay_info != null && pay_info.Rows.Count > 0)
                    {
                        PayMentBLL bll_pay = new PayMentBLL();
                        PayConfigModel model = new PayConfigModel();
                        // Only the first pc_pay_config row is read; each switch becomes true only
                        // for the exact string '1'.
                        model.big_pay = "1" == pay_info.Rows[0]["big_pay"].ToString();
                        // big_pay_fee goes through ConvertExtend.ToInt and back to text, so
                        // '50000' stays '50000'.
                        model.big_pay_fee = Core.Extend.ConvertExtend.ToInt(pay_info.Rows[0]["big_pay_fee"]).ToString();
                        model.receivable_printer = "1" == pay_info.Rows[0]["receivables_printer"].ToString();
                        // pre_print has no 2.0 column of its own and copies the receivable-printer
                        // switch.
                        model.pre_print = model.receivable_printer;
                        model.refund_printer = "1" == pay_info.Rows[0]["refund_printer"].ToString();
                        model.voice_size = pay_info.Rows[0]["voice_size"].ToString();
                        model.voice_status = "1" == pay_info.Rows[0]["voice_status"].ToString();
                        // nofind_money_popup feeds nomoney_open_simple. AddField_2_0 adds that
                        // column with default 1, so rows written before it existed read '1' and
                        // import as true.
                        model.nomoney_open_simple = "1" == pay_info.Rows[0]["nofind_money_popup"].ToString();
                        model.pay_close_success = "1" == pay_info.Rows[0]["pay_close_success"].ToString();
                        model.output_paycode = "1" == pay_info.Rows[0]["output_paycode"].ToString();
                        // erase_money becomes round_set as text; AddField_2_0 gives older rows the
                        // default 0.
                        model.round_set = pay_info.Rows[0]["erase_money"].ToString();
                        // Empty scan_time and count_down fall back to 60 and 3000, the same values
                        // seeded into payment_config row id 1.
                        if (string.IsNullOrEmpty(scan_time))
                        {
                            model.scan_code_time = "60";
                        }
                        else
                        {
                            model.scan_code_time = scan_time;
                        }
                        if (string.IsNullOrEmpty(count_down))
                        {
                            model.pay_success_time = "3000";
                        }
                        else
                        {
                            model.pay_success_time = count_down;
                        }
                        bll_pay.Update(model);
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[payment_config]脚本执行错误", ex);
                }
                #endregion

                #region printer_config_info
                try
                {
                    //识别打印设置
                    var printer_bll = new PrinterConfigBLL();
                    #region 新版打印机设置
                    // The pc_fast_pay layout is used when its first row has a non-empty
                    // print_style. A table created by AddTable_2_0 is seeded with print_style '0',
                    // which counts as non-empty, so that case takes this branch instead of
                    // pc_printer_info.
                    if (fast_info.Rows.Count > 0 && !string.IsNullOrEmpty(fast_info.Rows[0]["print_style"].ToString()))
                    {
                        List<Model.PCModel.PrinterConfigModel> lst = new List<PrinterConfigModel>();

                        for (int i = 0; i < fast_info.Rows.Count; i++)
                        {
                            PrinterConfigModel model = new PrinterConfigModel();
                            // Each pc_fast_pay row becomes one printer whose id and sort are both
                            // i + 1; the second row, for example, gets id '2' and sort 2.
                            model.id = (i + 1).ToString();
                            model.print_type = int.Parse(fast_info.Rows[i]["print_style"].ToString());
                            model.print_name = fast_info.Rows[i]["print_name"].ToString();
                            model.print_ip = fast_info.Rows[i]["print_ip"].ToString();
                            model.print_port = fast_info.Rows[i]["print_port"].ToString();
                            // print_com fills both the serial and the parallel port field; this
                            // branch does not copy print_baudrate.
                            model.print_serialport = fast_info.Rows[i]["print_com"].ToString();
                            model.print_lptport = fast_info.Rows[i]["print_com"].ToString();
                            // The kitchen and settle switches come from the config keys Kitchen
                            // and Settle and are the same for every printer built here. is_default
                            // is set to true on each of them.
                            model.is_scancode_kitchen = "1" == is_kitchen;
                            model.is_scancode_settle = "1" == is_settle;
                            model.is_default = true;
                            model.sort = i + 1;
                            lst.Add(model);
                        }
                        printer_bll.BatchInsertPrinter(lst);
                    }
                    #endregion
                    #region 旧版打印处理
                    else if (printer_info != null && printer_info.Rows.Count > 0)
                    {
                        List<Model.PCModel.PrinterConfigModel> lst = new List<PrinterConfigModel>();
                        for (int i = 0; i < printer_info.Rows.Count; i++)
                        {
                            PrinterConfigModel model = new PrinterConfigModel();
                            model.id = (i + 1).ToString();
                            // Copies pc_printer_info rows one to one, but ids are renumbered from
                            // 1 in row order while sort keeps the stored value. int.Parse on
                            // print_type and sort means one non-numeric cell ends the whole
                            // printer step.
                            model.print_type = int.Parse(printer_info.Rows[i]["print_type"].ToString());
                            model.print_name = printer_info.Rows[i]["print_name"].ToString();
                            model.print_ip = printer_info.Rows[i]["print_ip"].ToString();
                            model.print_port = printer_info.Rows[i]["print_port"].ToString();
                            model.print_baudrate = printer_info.Rows[i]["print_baudrate"].ToString();
                            model.print_serialport = printer_info.Rows[i]["print_serialport"].ToString();
                            model.print_lptport = printer_info.Rows[i]["print_lptport"].ToString();
                            model.is_scancode_kitchen = "1" == printer_info.Rows[i]["is_scancode_kitchen"].ToString();
                            model.is_scancode_settle = "1" == printer_info.Rows[i]["is_scancode_settle"].ToString();
                            model.is_default = "1" == printer_info.Rows[i]["is_default"].ToString();
                            model.sort = int.Parse(printer_info.Rows[i]["sort"].ToString());
                            lst.Add(model);
                        }
                        printer_bll.BatchInsertPrinter(lst);
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[printer_config_info]脚本执行错误", ex);
                }

                #endregion

                #region terminal_config_info
                try
                {
                    // This step runs whether or not any 2.0 row exists. The float position is set
                    // only for values present in the config file, and the two login switches read
                    // false unless the stored string is '1'.
                    TerminalConfigBLL terminal_config_bll = new TerminalConfigBLL();
                    TerminalConfigInfo terminal_info_model = new TerminalConfigInfo();
                    terminal_info_model.remember_pwd = rem_pwd == "1";
                    terminal_info_model.auto_login = auto_login == "1";
                    if (!string.IsNullOrEmpty(float_left))
                    {
                        terminal_info_model.float_win_left = int.Parse(float_left);
                    }
                    if (!string.IsNullOrEmpty(float_top))
                    {
                        terminal_info_model.float_win_top = int.Parse(float_top);
                    }
                    if (terminal_info != null && terminal_info.Rows.Count > 0)
                    {
                        // uni_print_receipt is taken from pc_terminal_info only when that table
                        // has a row; otherwise the field keeps what the new model holds.
                        terminal_info_model.uni_print_receipt = terminal_info.Rows[0]["uni_print_receipt"].ToString();
                    }
                    terminal_info_model.simple_keyboard_state = Core.Extend.ConvertExtend.ToInt(keyboard_status);
                    // The simple-keyboard position, handover flag and version are reset to null,
                    // empty and 0; brand and model come from the config file's computer-info
                    // section.
                    terminal_info_model.simple_left = null;
                    terminal_info_model.simple_top = null;
                    terminal_info_model.handover_time_flag = "";
                    terminal_info_model.version = 0;
                    terminal_info_model.brand = brand;
                    terminal_info_model.model = computer_model;
                    terminal_config_bll.Update(terminal_info_model);
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[terminal_config_info]脚本执行错误", ex);
                }

                #endregion

                #region ticket_config

                /// pc_ticket_config
                try
                {
                    if (ticket_info != null && ticket_info.Rows.Count > 0)
                    {
                        TicketConfigBLL bll_ticket = new TicketConfigBLL();
                        // The current pay and refund ticket settings are loaded first, so fields
                        // the 2.0 data lacks keep their present values when the models are written
                        // back.
                        TicketInfoModel pay_model = bll_ticket.Query(PreStyle.pay);
                        TicketInfoModel refund_model = bll_ticket.Query(PreStyle.refund);

                        // DataTable.Select filters the 2.0 rows by ticket_type; AddTable_2_0 seeds
                        // exactly one row of each type, 1 and 2.
                        var pay_rows = ticket_info.Select("ticket_type=1");
                        var refund_rows = ticket_info.Select("ticket_type=2");

                        ///收款
                        if (pay_rows != null && pay_rows.Length == 1)
                        {
                            // A type is updated only when exactly one 2.0 row matches; zero or
                            // several matches leave that model as loaded. Column names differ:
                            // order_code feeds is_qrcode, ticket_attach feeds is_remark,
                            // ticket_content feeds remark_content, and ticket_merchant_attach
                            // feeds merchant_custom.
                            pay_model.ticket_type = 1;
                            pay_model.ticket_count = int.Parse(pay_rows[0]["ticket_count"].ToString());
                            // The DBNull tests guard int.Parse on the switches that may be empty.
                            // ticket_count is parsed without such a test, so a DBNull count throws
                            // into the catch below.
                            if (pay_rows[0]["order_code"] != DBNull.Value)
                                pay_model.is_qrcode = int.Parse(pay_rows[0]["order_code"].ToString());
                            if (pay_rows[0]["ticket_attach"] != DBNull.Value)
                                pay_model.is_remark = int.Parse(pay_rows[0]["ticket_attach"].ToString());
                            pay_model.remark_content = pay_rows[0]["ticket_content"].ToString();
                            pay_model.ticket_time = pay_rows[0]["ticket_time"].ToString();
                            pay_model.ticket_print_width = Core.Extend.ConvertExtend.ToInt(pay_rows[0]["ticket_width_index"]);
                            pay_model.qrcode_width = pay_rows[0]["order_code_width"].ToString();
                            pay_model.merchant_custom_name = pay_rows[0]["ticket_merchant_name"].ToString();
                            if (pay_rows[0]["ticket_merchant_attach"] != DBNull.Value)
                                pay_model.merchant_custom = int.Parse(pay_rows[0]["ticket_merchant_attach"].ToString());
                        }
                        ///退款
                        if (refund_rows != null && refund_rows.Length == 1)
                        {
                            refund_model.ticket_type = 2;
                            refund_model.ticket_count = int.Parse(refund_rows[0]["ticket_count"].ToString());
                            if (refund_rows[0]["order_code"] != DBNull.Value)
                                refund_model.is_qrcode = int.Parse(refund_rows[0]["order_code"].ToString());
                            if (refund_rows[0]["ticket_attach"] != DBNull.Value)
                                refund_model.is_remark = int.Parse(refund_rows[0]["ticket_attach"].ToString());
                            refund_model.remark_content = refund_rows[0]["ticket_content"].ToString();
                            refund_model.ticket_time = refund_rows[0]["ticket_time"].ToString();
                            refund_model.ticket_print_width = Core.Extend.ConvertExtend.ToInt(refund_rows[0]["ticket_width_index"]);
                            refund_model.qrcode_width = refund_rows[0]["order_code_width"].ToString();
                            refund_model.merchant_custom_name = refund_rows[0]["ticket_merchant_name"].ToString();
                            if (refund_rows[0]["ticket_merchant_attach"] != DBNull.Value)
                                refund_model.merchant_custom = int.Parse(refund_rows[0]["ticket_merchant_attach"].ToString());
                        }
                        // Both models are written back by fixed ids, 1 for pay and 2 for refund,
                        // matching the rows seeded into ticket_config; this happens even when no
                        // 2.0 row matched.
                        bll_ticket.Update(pay_model, new List<int>() { 1 });
                        bll_ticket.Update(refund_model, new List<int>() { 2 });
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[ticket_config]脚本执行错误", ex);
                }
                #endregion

                #region user_info
                //'id', 'user_id', 'user_name', 'login_email', 'login_phone', 'role_type', 'remember_account', 'auto_login', '
                //login_start_time', 'login_end_time', 'login_pwd', 'remeber_text'
                try
                {
                    if (user_info != null && user_info.Rows.Count > 0)
                    {
                        LoginBLL login_bll = new LoginBLL();
                        // All existing accounts are loaded once. Each 2.0 user is then matched by
                        // user_id, so an existing account's model is reused and its fields not set
                        // below are kept.
                        List<UserInfoModel> lst = login_bll.QueryAllAcount();
                        foreach (DataRow dr in user_info.Rows)
                        {
                            UserInfoModel model = new UserInfoModel();
                            //因为小票配置是根据ID来进行
                            if (lst != null)
                            {
                                model = lst.Where(x => x.User_Id == dr["user_id"].ToString()).FirstOrDefault();
                            }

                            // FirstOrDefault returns null when no account matches, so the model is
                            // replaced by a blank one and the field copies below always have an
                            // object.
                            if (model == null)
                            {
                                model = new UserInfoModel();
                            }
                            model.User_Id = dr["user_id"].ToString();
                            model.User_Name = dr["user_name"].ToString();
                            model.Nick_Name = dr["nick_name"].ToString();
                            model.Login_Email = dr["login_email"].ToString();
                            model.Login_Phone = dr["login_phone"].ToString();
                            model.role_type = dr["role_type"].ToString();
                            // Auto login is switched off for each imported account, and the login
                            // account text is taken from remeber_text.
                            model.Auto_Login = "0";
                            model.Login_Pwd = dr["login_pwd"].ToString();
                            model.login_account = dr["remeber_text"].ToString();
                            ///安全策略都是重新进行
                            model.is_agreement = 0;
                            model.agreement_version = 100;
                            login_bll.Update(model);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[user_info]脚本执行错误", ex);
                }
                #endregion

                #region login_info
                //'id', 'user_id', 'login_start_time'
                try
                {
                    if (login_info != null && login_info.Rows.Count > 0)
                    {
                        LoginBLL login_bll = new LoginBLL();
                        // The row with the greatest login_start_time is picked by the default
                        // comparer. For time strings in one fixed-width format, that is also the
                        // latest time. Its user_id and time are passed to LoginBLL.LoginInfo.
                        var data = login_info.AsEnumerable().OrderByDescending(dr => dr["login_start_time"]).FirstOrDefault();
                        login_bll.LoginInfo(data["user_id"].ToString(), data["login_start_time"].ToString());
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[user_info]脚本执行错误", ex);
                }

                #endregion

                #region order_info

                //'id', 'out_trade_no', 'terminal_trace', 'terminal_time
                //, 'is_print', 'pay_style', 'addtime', 'is_play', 'is_push', 'order_style'
                try
                {
                    if (orderPrint_info != null && orderPrint_info.Rows.Count > 0)
                    {
                        OrderInfoBLL order_bll = new OrderInfoBLL();
                        foreach (DataRow info in orderPrint_info.Rows)
                        {
                            OrderModel model = new OrderModel();
                            // An order is skipped when its out_trade_no is already known, so a
                            // rerun of the import adds no second copy of it.
                            if (!order_bll.OrderIsExists(info["out_trade_no"].ToString()))
                            {
                                model.out_trade_no = info["out_trade_no"].ToString();
                                // Blank or whitespace-only text fields are stored as '', and each
                                // flag becomes true only for '1'.
                                model.terminal_trace = string.IsNullOrWhiteSpace(info["terminal_trace"].ToString()) ? "" : info["terminal_trace"].ToString();
                                model.terminal_time = string.IsNullOrWhiteSpace(info["terminal_time"].ToString()) ? "" : info["terminal_time"].ToString();
                                model.is_print = "1" == info["is_print"].ToString();
                                model.is_play = "1" == info["is_play"].ToString();
                                model.addtime = string.IsNullOrWhiteSpace(info["addtime"].ToString()) ? "" : info["addtime"].ToString();
                                model.is_push = "1" == info["is_push"].ToString();
                                // order_style '02' forces order_type 3; any other style uses
                                // pay_style as the order type, so pay_style '1' gives 1. A
                                // non-numeric pay_style throws and ends the order step for the
                                // remaining rows.
                                if (info["order_style"].ToString() == "02")
                                {
                                    model.order_type = 3;
                                }
                                else
                                {
                                    model.order_type = int.Parse(info["pay_style"].ToString());
                                }
                                order_bll.Insert(model);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log4NetManager.ErrorLog("升级2.0->3.0[order_info]脚本执行错误", ex);
                }

                #endregion
                #region 配置信息
                // These three values are written back with an empty path argument, unlike the
                // reads above, which name the 2.0 config file. Each is written only when present.
                if (!string.IsNullOrEmpty(fail_open))
                {
                    Common.LocalResources.Write(Common.Global.GlobalData.SecSettings, "FailClose", fail_open, "");
                }
                if (!string.IsNullOrEmpty(fail_int))
                {
                    Common.LocalResources.Write(Common.Global.GlobalData.SecSettings, "FailInterval", fail_int, "");
                }
                if (!string.IsNullOrEmpty(screen_style))
                {
                    Common.LocalResources.Write(Common.Global.GlobalData.SecSettings, "ScreenStyle", screen_style, "");
                }
                #endregion
                // Reached only when nothing outside the per-step try blocks threw. Marks the
                // import as done, from source 2.0 to destination 3.0, which the check at the top
                // reads.
                new UpdateVersionBLL().Update(new UpdateVersionModel() { 
                is_update=true,
                update_destion_version="3.0",
                update_source_version="2.0"
                });
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("升级2.0->3.0脚本执行错误", ex);
            }

        }
        #region 2.0脚本 库表检测

        /// <summary>
        /// Brings the 2.0 database up to the table set the import reads, using TableIsExist(...,
        /// true) and ExecuteNonQuery2_0 so the main database is not touched. A missing table is
        /// created, and several are seeded with a row whose id is a new GUID. Tables that already
        /// exist are left as they are and only gain columns in AddField_2_0.
        /// </summary>
        private void AddTable_2_0()
        {
            //表:商户终端信息表 pc_terminal_info
            if (!TableIsExist("pc_terminal_info", true))
            {
                string sql = @"CREATE TABLE 'pc_terminal_info'(
                            [id]
                            ,[merchant_no]
                            ,[merchant_name]
                            ,[storeid]
                            ,[store_name]
                            ,[terminal_no] 
                            ,[terminalid]
                            ,[access_token]
                            ,[merchant_person]
                            ,[merchant_phone]
                            ,[uni_print_receipt]
                            ,[brand_name]
                            ,[user_id]
                            ,[is_oem]
                            ,[index_logo_url]
                            ,[desk_logo_url]            
                            ,[suspension_logo_url]
                            ,[audio_file_url]
                            ,[copyright]
                            ,[slogan]
                            ,[customerservicephone],
                            Primary Key([id]))";
                // pc_terminal_info gets no seed row, so with a freshly created table the merchant
                // step falls back to the values from the config file.
                SqLiteHelper.ExecuteNonQuery2_0(sql);
            }
            //pc_any_config
            if (!TableIsExist("pc_any_config", true))
            {
                string sql = @"CREATE TABLE 'pc_any_config'(
                            [id]
                            ,[printer_terminal]
                            ,[float_window]
                            ,[message_window]
                            ,[msg_show_time] int DEFAULT 3
                            ,[work_settlement]
                            ,[preauth_pay]
                            ,[hua_bei]
                            ,[pay_style]
                            , network_agent text, proxy_server text, proxy_server_port text, automatic_write_off text, show_last text, ruyimodel text, Primary Key(id))";
                SqLiteHelper.ExecuteNonQuery2_0(sql);
                // Seed values: float_window '1', msg_show_time 3, work_settlement '1',
                // network_agent '0' and the remaining switches '0'. The {0} placeholder receives a
                // GUID through string.Format.
                string sql2 = @"Insert Into MAIN.[pc_any_config] 
                        ([id],[printer_terminal],[float_window],[message_window],[msg_show_time]
                        ,[work_settlement],[preauth_pay],[hua_bei],[network_agent],[proxy_server]
                        ,[proxy_server_port],[automatic_write_off],[show_last],[ruyimodel])
                         values('{0}','0','1','0',3,
                         '1','0','0','0','',
                        '','0','0','0')";
                sql2 = string.Format(sql2, Guid.NewGuid());
                SqLiteHelper.ExecuteNonQuery2_0(sql2);

            }

            //pc_boot_order
            if (!TableIsExist("pc_boot_order", true))
            {
                // pc_boot_order, pc_error_log and pc_login_info are created empty; an empty
                // pc_boot_order leaves the main boot_order rows untouched during the import.
                string sql = @"CREATE TABLE 'pc_boot_order'([id],[time] ,[path],[number],[add_time],[update_time])";
                SqLiteHelper.ExecuteNonQuery2_0(sql);
            }
            //pc_error_log
            if (!TableIsExist("pc_error_log", true))
            {
                string sql = @"CREATE TABLE 'pc_error_log'([id],[msg] ,[add_time])";
                SqLiteHelper.ExecuteNonQuery2_0(sql);
            }
            //pc_fast_pay
            if (!TableIsExist("pc_fast_pay", true))
            {
                //id,fast_pay_type,is_open,virtual_serialport_input,pay_com,baudrate,print_style,print_name,print_ip,print_port,print_baudrate,print_com
                string sql = @"Create  TABLE pc_fast_pay(
                                [id] 
                                ,[fast_pay_type] 
                                ,[is_open]  DEFAULT 0
                                ,[virtual_serialport_input] 
                                ,[pay_com] 
                                ,[baudrate] 
                                ,[print_style] 
                                ,[print_name] 
                                ,[print_ip] 
                                ,[print_port] 
                                ,[print_baudrate] 
                                ,[print_com] 
                                ,[fast_pay_confirm] text)";
                SqLiteHelper.ExecuteNonQuery2_0(sql);
                // Seed row: fast_pay_type '0', is_open '0', print_style '0' and fast_pay_confirm
                // '0', with the ports empty. A '0' print_style sends the printer step down the
                // pc_fast_pay branch.
                string sql2 = @"Insert Into MAIN.[pc_fast_pay] ([id],[fast_pay_type],[is_open],
                            [virtual_serialport_input],[pay_com],[baudrate],
                            [print_style],[print_name],[print_ip],[print_port],
                            [print_baudrate],[print_com],[fast_pay_confirm])
                            values('{0}','0','0'
                            ,'','',''
                            ,'0','','',''
                            ,'','','0')";
                sql2 = string.Format(sql2, Guid.NewGuid());
                SqLiteHelper.ExecuteNonQuery2_0(sql2);
            }
            //pc_hot_key
            if (!TableIsExist("pc_hot_key", true))
            {
                string sql = @"Create  TABLE MAIN.[pc_hot_key](
                            [id]  UNIQUE NOT NULL
                            ,[receivables] 
                            ,[refund] 
                            ,[settlement] 
                            ,[detail] 
                            ,[worksettlement] 
                            ,[printeragain] 
                            ,[prelicensing] 
                            ,[auto_clear] 
                            ,[handoverout] text
                            ,[printstatic] text
                            ,[printdetail] text
                            ,[printlasthand] text
                            ,[simple_cash] text
                            ,[pluginScanCode] text)";
                SqLiteHelper.ExecuteNonQuery2_0(sql);
                // pc_hot_key is seeded with only a GUID id, so every key column imports as empty
                // text.
                string sql2 = @"Insert Into MAIN.[pc_hot_key] ([id]) values('{0}')";
                sql2 = string.Format(sql2, Guid.NewGuid());
                SqLiteHelper.ExecuteNonQuery2_0(sql2);
            }
            //pc_login_info
            if (!TableIsExist("pc_login_info", true))
            {
                string sql = @"Create  TABLE MAIN.[pc_login_info](
                [id],[user_id] ,[login_start_time] );";
                SqLiteHelper.ExecuteNonQuery2_0(sql);
            }
            //pc_merchant_config
            if (!TableIsExist("pc_merchant_config", true))
            {
                //ticket_style 1 3.0横版  2普通小票
                string sql = @"Create  TABLE MAIN.[pc_merchant_config](
              [id],[version],[exe_name],[restart] ,[ticket_style] ,[auto_clear_platform] )";
                SqLiteHelper.ExecuteNonQuery2_0(sql);
                // Seed: restart '0', ticket_style '1' and auto_clear_platform '0'; the import uses
                // the last one as the failPenalty value.
                string sql2 = @"Insert Into MAIN.[pc_merchant_config] ([id],[version],[exe_name],
                [restart],[ticket_style],[auto_clear_platform]) values('{0}','','',
                '0','1','0')";
                sql2 = string.Format(sql2, Guid.NewGuid());
                SqLiteHelper.ExecuteNonQuery2_0(sql2);

            }
            //pc_ocr
            if (!TableIsExist("pc_ocr", true))
            {
                string sql = @"Create  TABLE MAIN.[pc_ocr](
                            [id]  NOT NULL
                            ,[width] 
                            ,[height] 
                            ,[top] 
                            ,[left]
                            ,[reverseSwitch]
                            ,[blurSwitch]
                            ,[thresholdNum]
                            ,[dilateNum]
                            ,[erodeNum]
                            ,[zoomNum]
                            ,[interfereNum])";
                SqLiteHelper.ExecuteNonQuery2_0(sql);
                // pc_ocr is seeded with an id only. Its size and position columns stay NULL, which
                // the OCR step's int.Parse cannot read.
                string sql2 = @"Insert Into MAIN.[pc_ocr] ([id]) values('{0}')";
                sql2 = string.Format(sql2, Guid.NewGuid());
                SqLiteHelper.ExecuteNonQuery2_0(sql2);
            }
            //pc_multiple_area
            if (!TableIsExist("pc_multiple_area", true))
            {
                string sql = @"CREATE TABLE MAIN.[pc_multiple_area](
                        'id' NOT NULL
                        ,[first_type] int default 0
                        ,[shortcut_key]
                        ,[second_type] int default 0
                        ,[ocr_width] int default 0
                        ,[ocr_height] int default 0
                        ,[ocr_top] int default 0
                        ,[ocr_left] int default 0
                        ,[feature_width] int default 0
                        ,[feature_height] int default 0
                        ,[feature_top] int default 0
                        ,[feature_left] int default 0
                        ,[money_width] int default 0
                        ,[money_height] int default 0
                        ,[money_top] int default 0
                        ,[money_left] int default 0
                        ,[font_multiple]
                        ,[know_chinese] int default 0
                        ,[strong_recognition] int default 0)";
                SqLiteHelper.ExecuteNonQuery2_0(sql);
                // Only id is given, so the int columns take their default 0 while shortcut_key and
                // font_multiple stay NULL.
                string sql2 = @"Insert Into MAIN.[pc_multiple_area] ([id]) values('{0}')";
                sql2 = string.Format(sql2, Guid.NewGuid());
                SqLiteHelper.ExecuteNonQuery2_0(sql2);
            }
            //pc_order_print
            if (!TableIsExist("pc_order_print", true))
            {
                // pc_order_print starts empty, so a table created here gives the order step
                // nothing to import.
                string sql = @"Create  TABLE MAIN.[pc_order_print](
                            [id] PRIMARY KEY
                            ,[out_trade_no] 
                            ,[terminal_trace] 
                            ,[terminal_time] 
                            ,[is_print] text
                            ,[pay_style] 
                            ,[addtime] 
                            ,[is_play] varchar
                            ,[is_push] 
                            ,[order_style] text)";
                SqLiteHelper.ExecuteNonQuery2_0(sql);
            }
            //pc_pay_config
            if (!TableIsExist("pc_pay_config", true))
            {
                //pre_print预授权小票
                string sql = @"Create  TABLE MAIN.[pc_pay_config](
                            [id]  PRIMARY KEY
                            ,[voice_status] 
                            ,[voice_size] 
                            ,[big_pay] 
                            ,[big_pay_fee] 
                            ,[receivables_printer] 
                            ,[refund_printer] 
                            ,[prelicensing_print] 
                            ,[output_paycode] text
                            ,[pay_close_success] text
                            ,[erase_money] varchar)";
                SqLiteHelper.ExecuteNonQuery2_0(sql);
                // Seed: voice_status '1', voice_size '50', output_paycode '1', big_pay and
                // big_pay_fee empty, and the rest '0'. nofind_money_popup is not in this table
                // definition; it appears only when AddField_2_0 adds it with default 1.
                string sql2 = @"Insert Into MAIN.[pc_pay_config] ([id],[voice_status],[voice_size],
                        [big_pay],[big_pay_fee],[receivables_printer],[refund_printer],[prelicensing_print],
                        [output_paycode],[pay_close_success],[erase_money]) values('{0}','1','50',
                        '','','0','0','0',
                        '1','0','0')";
                sql2 = string.Format(sql2, Guid.NewGuid());
                SqLiteHelper.ExecuteNonQuery2_0(sql2);

            }
            //pc_ticket_config
            if (!TableIsExist("pc_ticket_config", true))
            {
                string sql = @"Create  TABLE MAIN.[pc_ticket_config](
                                [id] 
                                ,[ticket_type] 
                                ,[ticket_count] 
                                ,[order_code] 
                                ,[ticket_attach] 
                                ,[ticket_content] 
                                ,[ticket_time] 
                                ,[ticket_merchant_attach] 
                                ,[ticket_merchant_name] 
                                ,[ticket_width_index] text
                                ,[order_code_width] 
                                , Primary Key(id))";
                SqLiteHelper.ExecuteNonQuery2_0(sql);
                string sql2 = @"Insert Into MAIN.[pc_ticket_config] ([id],[ticket_type],
    [ticket_count],[order_code],[ticket_attach],[ticket_content],[ticket_time],
    [ticket_merchant_attach],[ticket_merchant_name],[ticket_width_index],[order_code_width]) 
    select '{0}',1,1,0,0,'',3,0,'','0','' union all
    select '{1}',2,1,0,0,'',3,0,'','0',''";
                // Two rows are inserted by one statement, type 1 and type 2, each with its own
                // GUID from the two format arguments. They give the ticket step exactly one match
                // per type.
                sql2 = string.Format(sql2, Guid.NewGuid(), Guid.NewGuid());
                SqLiteHelper.ExecuteNonQuery2_0(sql2);
            }
            //pc_user_info
            if (!TableIsExist("pc_user_info", true))
            {
                // pc_user_info is keyed by user_id and starts empty.
                string sql = @"Create  TABLE MAIN.[pc_user_info](
                            [user_id]  PRIMARY KEY
                            ,[user_name] 
                            ,[nick_name] 
                            ,[login_email] 
                            ,[login_phone] 
                            ,[role_type] 
                            ,[remember_account] 
                            ,[auto_login] 
                            ,[login_start_time] 
                            ,[login_end_time] 
                            ,[login_pwd] 
                            ,[remeber_text] )";
                SqLiteHelper.ExecuteNonQuery2_0(sql);
            }
            //pc_printer_info
            if (!TableIsExist("pc_printer_info", true))
            {
                string sql = @"Create  TABLE MAIN.[pc_printer_info](
                        [id] nvarchar(36)
                        ,[print_type] int default 0
                        ,[print_name] text
                        ,[print_ip] text
                        ,[print_port] text
                        ,[print_baudrate] int default 0
                        ,[print_serialport] text
                        ,[print_lptport] text
                        ,[is_scancode_kitchen] int default 0
                        ,[is_scancode_settle] int default 0
                        ,[is_default] int default 0
                        ,[sort] int)";
                SqLiteHelper.ExecuteNonQuery2_0(sql);
                // The id is a GUID in 'N' format (32 hex digits, no hyphens) joined into the SQL
                // text. The row gets sort 1, and the typed columns take their defaults.
                string sql2 = @"Insert Into MAIN.[pc_printer_info] ([id],[sort]) Select '" + Guid.NewGuid().ToString("N") + "',1";
                SqLiteHelper.ExecuteNonQuery2_0(sql2);
            }

        }
        /// <summary>
        /// Uses the same check-then-add pattern as AddField, run against the 2.0 database, so every
        /// column the import reads exists even in an existing table without it. Each query is used
        /// only for its column names, and a null result skips that table.
        /// </summary>
        private void AddField_2_0()
        {
            var fast_info = SqLiteHelper.Query2_0DataTable("select * from pc_fast_pay");

            if (fast_info != null)
            {
                var result = fast_info.Columns.Contains("fast_pay_confirm");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_fast_pay add fast_pay_confirm text");
                }
            }
            var pay_info = SqLiteHelper.Query2_0DataTable("select * from pc_pay_config");
            if (pay_info != null)
            {
                var result = pay_info.Columns.Contains("output_paycode");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_pay_config add output_paycode text");
                }
                result = pay_info.Columns.Contains("pay_close_success");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_pay_config add pay_close_success text ");
                }
                result = pay_info.Columns.Contains("nofind_money_popup");
                if (!result)//不包含
                {
                    // nofind_money_popup and erase_money get defaults 1 and 0, so existing rows
                    // import as nomoney_open_simple true and round_set '0'.
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_pay_config add nofind_money_popup text default 1");
                }
                result = pay_info.Columns.Contains("erase_money");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_pay_config add erase_money text default 0");
                }
            }
            // pc_any_config gains the proxy columns, ruyimodel, automatic_write_off and show_last,
            // all without a default. Existing rows read them as NULL, which the DBNull tests in
            // the import skip for automatic_write_off and show_last.
            var any_info = SqLiteHelper.Query2_0DataTable("select * from pc_any_config");
            if (any_info != null)
            {
                var result = any_info.Columns.Contains("network_agent");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_any_config add network_agent text");
                }
                result = any_info.Columns.Contains("proxy_server");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_any_config add proxy_server text");
                }
                result = any_info.Columns.Contains("proxy_server_port");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_any_config add proxy_server_port text");
                }
                result = any_info.Columns.Contains("ruyimodel");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_any_config add ruyimodel text");
                }
                result = any_info.Columns.Contains("automatic_write_off");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_any_config add automatic_write_off text");
                }
                result = any_info.Columns.Contains("show_last");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_any_config add show_last text");
                }
            }
            // pc_order_print is the only table queried here with limit 1; the other queries load
            // every row just to read the column names.
            var order_info = SqLiteHelper.Query2_0DataTable("select * from pc_order_print limit 1");
            if (order_info != null)
            {
                var result = order_info.Columns.Contains("order_style");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_order_print add order_style text");
                }
            }
            var ticket_info = SqLiteHelper.Query2_0DataTable("select * from pc_ticket_config");
            if (ticket_info != null)
            {
                var result = ticket_info.Columns.Contains("ticket_width_index");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_ticket_config add ticket_width_index text");
                }
                result = ticket_info.Columns.Contains("order_code_width");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_ticket_config add order_code_width text");
                }
            }
            var hot_info = SqLiteHelper.Query2_0DataTable("select * from pc_hot_key");
            if (hot_info != null)
            {
                var result = hot_info.Columns.Contains("handoverout");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_hot_key add handoverout text");
                }
                result = hot_info.Columns.Contains("printstatic");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_hot_key add printstatic text");
                }
                result = hot_info.Columns.Contains("printdetail");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_hot_key add printdetail text");
                }
                result = hot_info.Columns.Contains("printlasthand");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_hot_key add printlasthand text");
                }
                result = hot_info.Columns.Contains("simple_cash");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_hot_key add simple_cash text");
                }
                result = hot_info.Columns.Contains("pluginScanCode");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_hot_key add pluginScanCode text");
                }
            }
            // pc_ocr gains the super-OCR columns the import reads (reverseSwitch, blurSwitch,
            // thresholdNum, dilateNum, erodeNum, interfereNum) plus zoomNum, all as text without
            // defaults.
            var ocr_info = SqLiteHelper.Query2_0DataTable("select * from pc_ocr");
            if (ocr_info != null)
            {
                var result = ocr_info.Columns.Contains("reverseSwitch");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_ocr add reverseSwitch text");
                }
                result = ocr_info.Columns.Contains("blurSwitch");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_ocr add blurSwitch text");
                }
                result = ocr_info.Columns.Contains("thresholdNum");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_ocr add thresholdNum text");
                }
                result = ocr_info.Columns.Contains("dilateNum");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_ocr add dilateNum text");

                }
                result = ocr_info.Columns.Contains("erodeNum");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_ocr add erodeNum text");

                }
                result = ocr_info.Columns.Contains("zoomNum");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_ocr add zoomNum text");

                }
                result = ocr_info.Columns.Contains("interfereNum");
                if (!result)//不包含
                {
                    SqLiteHelper.ExecuteNonQuery2_0("alter table pc_ocr add interfereNum text");

                }
            }

        }
        #endregion
    }
}
