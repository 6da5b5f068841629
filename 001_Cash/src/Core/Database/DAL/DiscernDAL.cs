/*
 * Loads and saves the recognition settings kept in SQLite, one table per group: general switches,
 * OCR region, target window, serial port, feature and amount regions, super-OCR tuning and
 * multi-area layout. Each Query method runs SELECT * through SqLiteHelper, reads only the first
 * row into a freshly created model, and returns that model with its defaults when the table is
 * empty. Each Update method builds an UPDATE with no WHERE clause, so it touches every row of its
 * table; the bool ones report success as an affected-row count above zero. Exceptions are caught
 * and logged through Log4NetManager rather than thrown to the caller.
 */
using Cash.LogManager;
using Cash.Model.Enum;
using Cash.Model.PCModel;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Text;
using Cash.Core.Extend;

namespace Cash.Core.Database.DAL
{
    /// <summary>
    /// 识别软件相关DAL
    /// </summary>
    class DiscernDAL
    {
        /// <summary>
        /// 查询识别信息
        /// </summary>
        /// <returns>识别模块</returns>
        public DiscernModel QueryDiscernInfo()
        {
            // Created before the try so the caller always gets a model: all defaults when the
            // table is empty, or only the fields read so far when a later column throws.
            DiscernModel model = new DiscernModel();
            try
            {
                // Only row 0 is read; any further rows in discern_info are ignored.
                var dt = SqLiteHelper.ExecuteDataTable("SELECT * FROM discern_info");
                if (dt != null && dt.Rows.Count > 0)
                {
                    model.id = Convert.ToInt32(dt.Rows[0]["id"]);
                    model.is_discern = dt.Rows[0]["is_discern"].ToBool();
                    int discernType = 0;
                    // TryParse leaves discernType at 0 when the column is NULL or not a number, so
                    // the enum falls back to its 0 member instead of throwing.
                    int.TryParse(dt.Rows[0]["discern_type"]?.ToString(), out discernType);
                    model.discern_type = (DiscernType)discernType;
                    // A NULL column arrives as DBNull, whose ToString() is empty, so this check
                    // keeps the model's default multiple instead of letting Double.Parse throw.
                    if (!string.IsNullOrEmpty(dt.Rows[0]["amplify_multiple"].ToString()))
                    {
                        model.amplify_multiple = Double.Parse(dt.Rows[0]["amplify_multiple"].ToString());
                    }
                    model.is_money_confirm = dt.Rows[0]["is_money_confirm"].ToBool();
                    model.is_chinese = dt.Rows[0]["is_chinese"].ToBool();
                    model.is_resist_disturb = dt.Rows[0]["is_resist_disturb"].ToBool();
                    int cashStyle = 0;
                    if (!string.IsNullOrEmpty(dt.Rows[0]["cash_style"]?.ToString()))
                    {
                        // Unlike discern_type, int.Parse is used here: a non-numeric value throws,
                        // the catch logs it, and the model is returned with every field above
                        // already filled.
                        cashStyle = int.Parse(dt.Rows[0]["cash_style"].ToString());
                    }
                    model.cash_style = (CashStyle)cashStyle;
                }
            }
            catch (Exception ex)
            {
                // After a failure the model is still returned, so callers cannot tell a read error
                // from an empty table.
                Log4NetManager.ErrorLog("查询识别信息失败", ex);
            }
            return model;
        }
        /// <summary>
        /// 修改模块
        /// </summary>
        /// <returns></returns>
        public bool Update(DiscernModel model)
        {
            try
            {
                // Booleans become 1 or 0 through Convert.ToUInt16 and the enum is written as its
                // int value; amplify_multiple is quoted and stored as text, which QueryDiscernInfo
                // reads back with Double.Parse. E.g. is_discern true and discern_type 2 give
                // is_discern=1,discern_type=2.
                string sql = string.Format("UPDATE discern_info SET is_discern={0},discern_type={1},amplify_multiple='{2}',is_money_confirm={3},", Convert.ToUInt16(model.is_discern), (int)model.discern_type, model.amplify_multiple, Convert.ToUInt16(model.is_money_confirm)) +
                             string.Format("is_chinese={0},is_resist_disturb={1}", Convert.ToUInt16(model.is_chinese), Convert.ToUInt16(model.is_resist_disturb));
                // With no WHERE clause every row is updated; a table with no rows gives a count of
                // 0, and the method reports false.
                return SqLiteHelper.ExecuteNonQuery(sql) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("修改收银加速配置异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 修改模块
        /// </summary>
        /// <returns></returns>
        public bool UpdateDisCernInfo<T>(string fieldName, T value)
        {
            try
            {
                var sb = new StringBuilder();
                sb.Append($"update discern_info set ");
                // id=id+1 gives the SET clause a first assignment, so each field can be appended
                // with a leading comma; it also raises id on every call.
                sb.Append($"id=id+1");
                SQLiteParameter parameter = null;

                // GetType() reads the runtime type, so a null value throws here and ends in the
                // catch with false. Example: ("is_chinese", true) builds update discern_info set
                // id=id+1 ,is_chinese=1.
                if (typeof(bool) == value.GetType())
                {
                    sb.Append($" ," + fieldName + "=" + Convert.ToInt16(value));
                }
                else if (typeof(int) == value.GetType())
                {
                    // Ints go straight into the SQL text through their ToString().
                    sb.Append($" ," + fieldName + "=" + value);
                }
                else if (typeof(string) == value.GetType())
                {
                    sb.Append($" ,{fieldName}=@value");
                    parameter = new SQLiteParameter("@value", value.ToString());
                }
                else
                {
                    // Any type other than bool and int, string included, is bound as the text of
                    // its ToString() through @value.
                    sb.Append($" ,{fieldName}=@value");
                    parameter = new SQLiteParameter("@value", value.ToString());
                }

                // An empty parameter array is passed when the value was written inline, so only
                // the string path sends @value.
                return SqLiteHelper.ExecuteNonQuery(sb.ToString(), parameter == null ? new SQLiteParameter[0] : new[] { parameter }) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 查询OCR配置
        /// </summary>
        /// <returns></returns>
        public Rectangle QueryOcrInfo()
        {
            // The default Rectangle is (0,0,0,0); each column left NULL keeps its zero.
            var rec = new Rectangle();
            try
            {
                var dt = SqLiteHelper.ExecuteDataTable("SELECT * FROM discern_ocr_info");
                if (dt != null && dt.Rows.Count > 0)
                {
                    if (!string.IsNullOrEmpty(dt.Rows[0]["left"].ToString()))
                    {
                        // A non-empty but non-numeric value makes Convert.ToInt32 throw, and the
                        // rectangle comes back with only the earlier coordinates set.
                        rec.X = Convert.ToInt32(dt.Rows[0]["left"]);
                    }
                    if (!string.IsNullOrEmpty(dt.Rows[0]["top"].ToString()))
                    {
                        rec.Y = Convert.ToInt32(dt.Rows[0]["top"]);
                    }
                    if (!string.IsNullOrEmpty(dt.Rows[0]["width"].ToString()))
                    {
                        rec.Width = Convert.ToInt32(dt.Rows[0]["width"]);
                    }
                    if (!string.IsNullOrEmpty(dt.Rows[0]["height"].ToString()))
                    {
                        rec.Height = Convert.ToInt32(dt.Rows[0]["height"]);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("查询OCR信息失败", ex);
            }
            return rec;
        }

        /// <summary>
        /// 修改OCR信息
        /// </summary>
        /// <param name="rec"></param>
        public void UpdateOcrInfo(Rectangle rec)
        {
            try
            {
                // All four values are written inline; for a Rectangle, Left and Top equal X and Y.
                string sql = $"update discern_ocr_info " +
                    $"set id=id+1,[left]={rec.Left},[top]={rec.Top},[width]={rec.Width},height={rec.Height} ";
                // Zero affected rows, for example an empty table, is not an exception, so it is
                // logged here with the full statement; the method returns nothing either way.
                var falg = SqLiteHelper.ExecuteNonQuery(sql);
                if (falg <= 0)
                {
                    Log4NetManager.WriteLog($"sql执行失败:{sql}");
                }
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("查询OCR信息失败", ex);
            }
        }
        /// <summary>
        /// 查询窗口的信息
        /// </summary>
        /// <returns></returns>
        public WindowInfo QueryWinInfo()
        {
            // Returned with its defaults when discern_win_info has no row.
            var model = new WindowInfo();
            try
            {
                var dt = SqLiteHelper.ExecuteDataTable("SELECT * FROM discern_win_info");
                if (dt != null && dt.Rows.Count > 0)
                {
                    // class_name has no empty check: a NULL column becomes an empty string.
                    model.class_name = dt.Rows[0]["class_name"].ToString();

                    if (!string.IsNullOrEmpty(dt.Rows[0]["left"].ToString()))
                    {
                        model.Rect.X = Convert.ToInt32(dt.Rows[0]["left"]);
                    }
                    if (!string.IsNullOrEmpty(dt.Rows[0]["top"].ToString()))
                    {
                        model.Rect.Y = Convert.ToInt32(dt.Rows[0]["top"]);
                    }
                    if (!string.IsNullOrEmpty(dt.Rows[0]["width"].ToString()))
                    {
                        model.Rect.Width = Convert.ToInt32(dt.Rows[0]["width"]);
                    }
                    if (!string.IsNullOrEmpty(dt.Rows[0]["height"].ToString()))
                    {
                        model.Rect.Height = Convert.ToInt32(dt.Rows[0]["height"]);
                    }
                    // number and the two index columns follow the same rule as the rectangle: a
                    // NULL keeps the model's default.
                    if (!string.IsNullOrEmpty(dt.Rows[0]["number"].ToString()))
                    {
                        model.number = Convert.ToInt32(dt.Rows[0]["number"]);
                    }
                    if (!string.IsNullOrEmpty(dt.Rows[0]["horizontal_index"].ToString()))
                    {
                        model.horizontal_index = Convert.ToInt32(dt.Rows[0]["horizontal_index"]);
                    }
                    if (!string.IsNullOrEmpty(dt.Rows[0]["vertical_index"].ToString()))
                    {
                        model.vertical_index = Convert.ToInt32(dt.Rows[0]["vertical_index"]);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("查询窗口信息失败", ex);
            }
            return model;
        }
        /// <summary>
        /// 修改窗口的信息
        /// </summary>
        /// <param name="model"></param>
        public void UpdateWinInfo(WindowInfo model)
        {
            try
            {
                // class_name is the only bound parameter; every numeric field is written inline.
                string sql = $"update discern_win_info " +
                    $"set id=id+1,[class_name]=@class_name,[left]={model.Rect.Left},[top]={model.Rect.Top},[width]={model.Rect.Width},[height]={model.Rect.Height},[number]={model.number},[horizontal_index]={model.horizontal_index},[vertical_index]={model.vertical_index}";
                // A null class_name is stored as an empty string.
                var falg = SqLiteHelper.ExecuteNonQuery(sql, new SQLiteParameter("@class_name", model.class_name ?? string.Empty));
                if (falg <= 0)
                {
                    Log4NetManager.WriteLog($"sql执行失败:{sql}");
                }
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("查询OCR信息失败", ex);
            }
        }


        /// <summary>
        /// 修改窗口参数
        /// </summary>
        /// <returns></returns>
        public bool UpdateWinInfo<T>(string fieldName, T value)
        {
            try
            {
                var sb = new StringBuilder();
                sb.Append($"update discern_win_info set ");
                sb.Append($"id=id+1");
                SQLiteParameter parameter = null;

                // Same type dispatch as UpdateDisCernInfo, against discern_win_info: bools as 1/0,
                // ints inline, anything else as @value text. Example: ("number", 3) builds update
                // discern_win_info set id=id+1 ,number=3.
                if (typeof(bool) == value.GetType())
                {
                    sb.Append($" ," + fieldName + "=" + Convert.ToInt16(value));
                }
                else if (typeof(int) == value.GetType())
                {
                    sb.Append($" ," + fieldName + "=" + value);
                }
                else if (typeof(string) == value.GetType())
                {
                    sb.Append($" ,{fieldName}=@value");
                    parameter = new SQLiteParameter("@value", value.ToString());
                }
                else
                {
                    sb.Append($" ,{fieldName}=@value");
                    parameter = new SQLiteParameter("@value", value.ToString());
                }

                return SqLiteHelper.ExecuteNonQuery(sb.ToString(), parameter == null ? new SQLiteParameter[0] : new[] { parameter }) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 查询识别模块串口参数
        /// </summary>
        /// <returns>串口参数模型</returns>
        public SerialPortInfo QuerySerialPortInfo()
        {
            SerialPortInfo model = new SerialPortInfo();
            try
            {
                var dt = SqLiteHelper.ExecuteDataTable("SELECT * FROM discern_serialport_info");
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Ports are read without a check; a NULL column gives an empty string, which
                    // UpdateSerialPort(SerialPortInfo) treats as a value to leave unchanged.
                    model.input_port = dt.Rows[0]["input_port"].ToString();
                    model.output_port = dt.Rows[0]["output_port"].ToString();
                    // A NULL baudrate keeps the model's default.
                    if (!string.IsNullOrEmpty(dt.Rows[0]["baudrate"].ToString()))
                    {
                        model.baudrate =Convert.ToInt32( dt.Rows[0]["baudrate"]);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("查询串口参数信息失败", ex);
            }
            return model;
        }

        /// <summary>
        /// 修改识别模块串口参数
        /// </summary>
        /// <returns></returns>
        public bool UpdateSerialPort<T>(string fieldName, T value)
        {
            try
            {
                var sb = new StringBuilder();
                sb.Append($"update discern_serialport_info set ");
                sb.Append($"id=id+1");
                SQLiteParameter parameter = null;

                // Example: ("baudrate", 9600) writes baudrate=9600 inline, while ("input_port",
                // "COM3") binds COM3 as @value.
                if (typeof(bool) == value.GetType())
                {
                    sb.Append($" ," + fieldName + "=" + Convert.ToInt16(value));
                }
                else if (typeof(int) == value.GetType())
                {
                    sb.Append($" ," + fieldName + "=" + value);
                }
                else if (typeof(string) == value.GetType())
                {
                    sb.Append($" ,{fieldName}=@value");
                    parameter = new SQLiteParameter("@value", value.ToString());
                }
                else
                {
                    sb.Append($" ,{fieldName}=@value");
                    parameter = new SQLiteParameter("@value", value.ToString());
                }

                return SqLiteHelper.ExecuteNonQuery(sb.ToString(), parameter == null ? new SQLiteParameter[0] : new[] { parameter }) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 修改识别模块串口参数
        /// </summary>
        /// <returns></returns>
        public bool UpdateSerialPort(SerialPortInfo info)
        {
            try
            {
                var sb = new StringBuilder();
                var parameters = new System.Collections.Generic.List<SQLiteParameter>();

                sb.Append($"update discern_serialport_info set ");
                sb.Append($"id=id+1");
                // Blank port names are skipped, so the stored port stays as it is instead of being
                // overwritten.
                if (!string.IsNullOrWhiteSpace(info.input_port))
                {
                    sb.Append(",input_port=@input_port");
                    parameters.Add(new SQLiteParameter("@input_port", info.input_port));
                }
                if (!string.IsNullOrWhiteSpace(info.output_port))
                {
                    sb.Append(",output_port=@output_port");
                    parameters.Add(new SQLiteParameter("@output_port", info.output_port));
                }
                // A baudrate of 0 or below is treated as not set and left out.
                if (info.baudrate > 0)
                {
                    sb.Append($",baudrate={info.baudrate}");
                }
                // Because id=id+1 is always present, the statement stays valid even when every
                // field is skipped; e.g. input COM3, blank output and baudrate 0 give update
                // discern_serialport_info set id=id+1,input_port=@input_port.
                return SqLiteHelper.ExecuteNonQuery(sb.ToString(), parameters.ToArray()) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
                return false;
            }
        }
        /// <summary>
        /// 查询特征的参数
        /// </summary>
        /// <returns></returns>
        public FeaturesInfo QueryFeatureInfo()
        {
            // Both rectangles start at zero and keep it for any NULL column.
            FeaturesInfo model = new FeaturesInfo();

            try
            {
                var dt = SqLiteHelper.ExecuteDataTable("SELECT * FROM discern_feature_info");

                if (dt != null && dt.Rows.Count > 0)
                {
                    //特征区域信息
                    if (!string.IsNullOrEmpty(dt.Rows[0]["feature_left"].ToString()))
                        model.FeatureRect.X = Convert.ToInt32(dt.Rows[0]["feature_left"]);
                    // Each coordinate is guarded on its own, so a single NULL column does not stop
                    // the others from loading.
                    if (!string.IsNullOrEmpty(dt.Rows[0]["feature_top"].ToString()))
                        model.FeatureRect.Y = Convert.ToInt32(dt.Rows[0]["feature_top"]);
                    if (!string.IsNullOrEmpty(dt.Rows[0]["feature_width"].ToString()))
                        model.FeatureRect.Width = Convert.ToInt32(dt.Rows[0]["feature_width"]);
                    if (!string.IsNullOrEmpty(dt.Rows[0]["feature_height"].ToString()))
                        model.FeatureRect.Height = Convert.ToInt32(dt.Rows[0]["feature_height"]);
                    //金额区域信息
                    if (!string.IsNullOrEmpty(dt.Rows[0]["money_left"].ToString()))
                        model.MoneyRect.X = Convert.ToInt32(dt.Rows[0]["money_left"]);
                    if (!string.IsNullOrEmpty(dt.Rows[0]["money_top"].ToString()))
                        model.MoneyRect.Y = Convert.ToInt32(dt.Rows[0]["money_top"]);
                    if (!string.IsNullOrEmpty(dt.Rows[0]["money_width"].ToString()))
                        model.MoneyRect.Width = Convert.ToInt32(dt.Rows[0]["money_width"]);
                    if (!string.IsNullOrEmpty(dt.Rows[0]["money_height"].ToString()))
                        model.MoneyRect.Height = Convert.ToInt32(dt.Rows[0]["money_height"]);
                }
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("查询特征参数信息失败", ex);
            }
            return model;
        }
        /// <summary>
        /// Writes both rectangles in one statement with every value inline, zero sizes included;
        /// unlike UpdateSerialPort(SerialPortInfo), no field is skipped.
        /// </summary>
        public bool UpdateFeatureInfo(FeaturesInfo info)
        {

            try
            {
                var sb = new StringBuilder();

                sb.Append($"update discern_feature_info set id=id+1,");
                sb.Append($"feature_width={info.FeatureRect.Width},"); //特征宽度
                sb.Append($"feature_height={info.FeatureRect.Height},"); //特征高度
                sb.Append($"feature_left={info.FeatureRect.X},"); //特征左侧坐标
                sb.Append($"feature_top={info.FeatureRect.Y},"); //特征top坐标
                sb.Append($"money_width={info.MoneyRect.Width},"); //金额宽度
                sb.Append($"money_height={info.MoneyRect.Height},"); //金额高度
                sb.Append($"money_left={info.MoneyRect.X}," ); //金额左侧坐标
                sb.Append($"money_top={info.MoneyRect.Y}");//金额top坐标
                return SqLiteHelper.ExecuteNonQuery(sb.ToString()) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
                return false;
            }
        }
        /// <summary>
        /// 修改特征参数
        /// </summary>
        /// <returns></returns>
        public bool UpdateFeatureInfo<T>(string fieldName, T value)
        {
            try
            {
                var sb = new StringBuilder();
                sb.Append($"update discern_feature_info set ");
                sb.Append($"id=id+1");
                SQLiteParameter parameter = null;

                // Same type dispatch as the other generic updates, against discern_feature_info;
                // fieldName is used as the column name exactly as given.
                if (typeof(bool) == value.GetType())
                {
                    sb.Append($" ," + fieldName + "=" + Convert.ToInt16(value));
                }
                else if (typeof(int) == value.GetType())
                {
                    sb.Append($" ," + fieldName + "=" + value);
                }
                else if (typeof(string) == value.GetType())
                {
                    sb.Append($" ,{fieldName}=@value");
                    parameter = new SQLiteParameter("@value", value.ToString());
                }
                else
                {
                    sb.Append($" ,{fieldName}=@value");
                    parameter = new SQLiteParameter("@value", value.ToString());
                }

                return SqLiteHelper.ExecuteNonQuery(sb.ToString(), parameter == null ? new SQLiteParameter[0] : new[] { parameter }) > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("sql执行异常", ex);
                return false;
            }
        }
        /// <summary>
        /// 查询超级OCR参数
        /// </summary>
        /// <returns></returns>
        public SuperOcrInfo QuerySuperInfo()
        {
            SuperOcrInfo model = new SuperOcrInfo();
            try
            {
                var dt = SqLiteHelper.ExecuteDataTable("SELECT * FROM discern_super_ocr_info");
                if (dt != null && dt.Rows.Count > 0)
                {
                    // No NULL or empty checks here: Convert.ToInt32 throws on DBNull and int.Parse
                    // on empty or non-numeric text, so one bad column ends the read in the catch,
                    // and the model keeps only the fields assigned before it.
                    model.AreaInfo.X = Convert.ToInt32(dt.Rows[0]["left"]);
                    model.AreaInfo.Y = Convert.ToInt32(dt.Rows[0]["top"]);
                    model.AreaInfo.Width = Convert.ToInt32(dt.Rows[0]["width"]);
                    model.AreaInfo.Height = Convert.ToInt32(dt.Rows[0]["height"]);
                    model.blurSwitch = dt.Rows[0]["blur_switch"].ToBool();
                    model.reverseSwitch = dt.Rows[0]["reverse_switch"].ToBool();
                    model.IdentifyChinese = dt.Rows[0]["identify_chinese"].ToBool();
                    // The four tuning values are parsed from their text form.
                    model.thresholdValue = int.Parse(dt.Rows[0]["threshold_value"].ToString());
                    model.dilateValue = int.Parse(dt.Rows[0]["dilate_value"].ToString());
                    model.erodeValue = int.Parse(dt.Rows[0]["erode_value"].ToString());
                    model.interfereValue = int.Parse(dt.Rows[0]["interfere_value"].ToString());
                }
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("查询超级OCR参数信息失败", ex);
            }
            return model;
        }

        /// <summary>
        /// 修改超级OCR参数
        /// </summary>
        /// <param name="info"></param>
        public void UpdateSuperOcrInfo(SuperOcrInfo info)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append($"update discern_super_ocr_info set ");
                sb.Append($"id=id+1,");
                sb.Append($"[left]={info.AreaInfo.Left},");
                sb.Append($"[top]={info.AreaInfo.Top},");
                sb.Append($"[width]={info.AreaInfo.Width},");
                sb.Append($"[height]={info.AreaInfo.Height},");
                // The three switches are stored as 1 or 0.
                sb.Append($"[blur_switch]={Convert.ToInt16(info.blurSwitch)},");
                sb.Append($"[reverse_switch]={Convert.ToInt16(info.reverseSwitch)},");
                sb.Append($"[identify_chinese]={Convert.ToInt16(info.IdentifyChinese)},");
                // The four tuning values are ints narrowed with Convert.ToInt16; a value outside
                // -32768..32767, e.g. 40000, throws OverflowException, and the update is logged
                // but not run.
                sb.Append($"[threshold_value]={Convert.ToInt16(info.thresholdValue)},");
                sb.Append($"[dilate_value]={Convert.ToInt16(info.dilateValue)},");
                sb.Append($"[erode_value]={Convert.ToInt16(info.erodeValue)},");
                sb.Append($"[interfere_value]={Convert.ToInt16(info.interfereValue)}");
                var falg = SqLiteHelper.ExecuteNonQuery(sb.ToString());
                if (falg <= 0)
                {
                    Log4NetManager.WriteLog($"sql执行失败:{sb.ToString()}");
                }
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("修改超级OCR参数失败", ex);
            }
        }

        /// <summary>
        /// 修改OCR信息
        /// </summary>
        /// <param name="rec"></param>
        public void UpdateSuperOcrInfo(Rectangle rec)
        {
            try
            {
                // Only the four region columns are written; the switches, tuning values and id are
                // left as they are by this overload.
                string sql = $"update discern_super_ocr_info " +
                    $"set [left]={rec.Left},[top]={rec.Top},[width]={rec.Width},height={rec.Height} ";
                var falg = SqLiteHelper.ExecuteNonQuery(sql);
                if (falg <= 0)
                {
                    Log4NetManager.WriteLog($"sql执行失败:{sql}");
                }
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("查询OCR信息失败", ex);
            }
        }
        /// <summary>
        /// 查询多区域识别信息
        /// </summary>
        /// <returns></returns>
        public MultipleAreaInfo QueryMultipleAreaInfo()
        {
            MultipleAreaInfo model = new MultipleAreaInfo();
            try
            {
                string sql = "select * from discern_multiple_area";
                var dt = SqLiteHelper.ExecuteDataTable(sql);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Every numeric column goes through Convert.ToInt16 with no NULL check, so a
                    // NULL, or a value such as 40000 beyond the Int16 range, throws, and the model
                    // comes back filled only up to that column.
                    model.first_type = Convert.ToInt16(dt.Rows[0]["first_type"]);
                    model.second_type = Convert.ToInt16(dt.Rows[0]["second_type"]);
                    // shortcut_key is read as text; a NULL becomes an empty string.
                    model.shortcut_key = dt.Rows[0]["shortcut_key"].ToString();
                    model.ocr_width = Convert.ToInt16(dt.Rows[0]["ocr_width"]);
                    model.ocr_height = Convert.ToInt16(dt.Rows[0]["ocr_height"]);
                    model.ocr_left = Convert.ToInt16(dt.Rows[0]["ocr_left"]);
                    model.ocr_top = Convert.ToInt16(dt.Rows[0]["ocr_top"]);
                    model.feature_width = Convert.ToInt16(dt.Rows[0]["feature_width"]);
                    model.feature_height = Convert.ToInt16(dt.Rows[0]["feature_height"]);
                    model.feature_left = Convert.ToInt16(dt.Rows[0]["feature_left"]);
                    model.feature_top = Convert.ToInt16(dt.Rows[0]["feature_top"]);
                    model.money_width = Convert.ToInt16(dt.Rows[0]["money_width"]);
                    model.money_height = Convert.ToInt16(dt.Rows[0]["money_height"]);
                    model.money_left = Convert.ToInt16(dt.Rows[0]["money_left"]);
                    model.money_top = Convert.ToInt16(dt.Rows[0]["money_top"]);

                }
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("查询超级OCR参数信息失败", ex);
            }
            return model;
        }

        /// <summary>
        /// 修改参数
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool UpdateMultiple(MultipleAreaInfo info)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append($"update discern_multiple_area set ");
                sb.Append($"id=id+1,");
                sb.Append($"[first_type]={info.first_type},");
                sb.Append($"[second_type]={info.second_type},");
                // shortcut_key is the only bound parameter; a null value is replaced by an empty
                // string when the parameter is built below.
                sb.Append($"[shortcut_key]=@shortcut_key,");
                sb.Append($"[ocr_width]={info.ocr_width},");
                sb.Append($"[ocr_height]={info.ocr_height},");
                sb.Append($"[ocr_top]={info.ocr_top},");
                sb.Append($"[ocr_left]={info.ocr_left},");
                sb.Append($"[feature_width]={info.feature_width},");
                sb.Append($"[feature_height]={info.feature_height},");
                sb.Append($"[feature_top]={info.feature_top},");
                sb.Append($"[feature_left]={info.feature_left},");
                sb.Append($"[money_width]={info.money_width},");
                sb.Append($"[money_height]={info.money_height},");
                sb.Append($"[money_top]={info.money_top},");
                sb.Append($"[money_left]={info.money_left}");
                var falg = SqLiteHelper.ExecuteNonQuery(sb.ToString(), new SQLiteParameter("@shortcut_key", info.shortcut_key ?? string.Empty));
                if (falg <= 0)
                {
                    Log4NetManager.WriteLog($"sql执行失败:{sb.ToString()}");
                }
                // Unlike the void updates, the outcome is both logged on failure and returned.
                return falg > 0;
            }
            catch (Exception ex)
            {
                Log4NetManager.ErrorLog("修改超级OCR参数失败", ex);
                return false;
            }
        }
    }
}
