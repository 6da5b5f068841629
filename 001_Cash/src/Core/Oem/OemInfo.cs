/*
 * Supplies the branding images and sound for the cash app. RefreshResources downloads a merchant's
 * custom audio and logos into per-user folders and builds an .ico from the floating-window logo.
 * GetImageSource picks the image for each LogPath slot. It reloads the merchant record on every
 * call and uses bundled images when is_oem is empty or "0", the downloaded files when it is "1",
 * and a generic icon otherwise. Loaded images sit in static fields shared by every instance and
 * are never cleared here, so the first image loaded for a slot is kept for the rest of the
 * process.
 */
using Cash.Model.Enum;
using Cash.Service.Http;
using Cash.Service.ResponseModel;
using Cash.Service.ResponseModel.ActivityResponse;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Timers;
using System.Windows.Media;
using static Cash.Service.HttpUrl;
using Cash.Helper;
using System.Windows.Forms;
using util;
using Cash.Service;
using Cash.Core.Database.BLL;
using Cash.Model.PCModel;
using System.Windows;
using Cash.Interfaces.Event;
using Cash.LogManager;
using Cash.Core.Database.ApiBLL;
using static Cash.Service.ApiUrl;
using Cash.Service.ResponseModel.StatisticResponse;

namespace Cash.Core.Oem
{
    public class OemInfo
    {
        /// <summary>
        /// Per-slot cache filled lazily by GetImageSource. Both the default and the OEM branch read
        /// and write the same fields, so whichever branch fills a slot first decides what later
        /// calls return.
        /// </summary>
        private static ImageSource sus_img;
        private static ImageSource desk_img;
        private static ImageSource login_img;
        private static ImageSource home_img;
        private static ImageSource taskbar_img;
        /// <summary>
        /// Reassigned from the database on every GetImageSource call; it is independent of the
        /// instance's info.
        /// </summary>
        private static MerchantInfoModel merchantInfoModel;

        /// <summary>
        /// Stays null when the JSON constructor gets null or empty text, and RefreshResources then
        /// does nothing.
        /// </summary>
        private Cash.Model.PCModel.oem_info info;

        public OemInfo(string oem_info)
        {
            if (!string.IsNullOrEmpty(oem_info))
                info = JsonConvert.DeserializeObject<Cash.Model.PCModel.oem_info>(oem_info);
        }

        public OemInfo(Cash.Model.PCModel.oem_info info)
        {
            this.info = info;
        }

        /// <summary>
        /// Each resource is fetched only when its target file is missing, so an existing file is
        /// never replaced. Download failures and empty URLs are only logged and do not stop the
        /// remaining steps. refreshIcon runs only when the floating-window png exists after the
        /// downloads.
        /// </summary>
        public void RefreshResources(Action refreshIcon)
        {
            if (info == null) return;
            // Both folders live under the per-user application data path and are created if
            // absent, before any download writes into them.
            string brandDir = PathHelper.ApplicationData() + "\\Cash3\\brand";
            string tempDir = PathHelper.ApplicationData() + "\\Cash3\\temp";
            

           
            if (!Directory.Exists(tempDir))
                Directory.CreateDirectory(tempDir);
            if (!Directory.Exists(brandDir))
                Directory.CreateDirectory(brandDir);

         
            //下载声音文件
            if (!File.Exists(brandDir + "\\brand.mp3"))
            {
                // The audio is saved under the fixed name brand.mp3 in the brand folder, apart
                // from the images in temp.
                if (!string.IsNullOrEmpty(info.audio_file_url))
                {
                    if (!HttpHelper.DownloadFile(info.audio_file_url, brandDir, "brand.mp3"))
                    {
                        Cash.LogManager.Log4NetManager.WriteLog("品牌音频文件下载失败");
                    }
                }
                else
                {
                    Cash.LogManager.Log4NetManager.WriteLog("品牌音频文件下载失败:下载地址为空");
                }
            }

          
            //下载首页logo
            if (!File.Exists(tempDir + LogPath.首页Logo.GetEnumDesc() + ".png"))
            {
                if (!string.IsNullOrEmpty(info.index_logo_url))
                {
                    if (!HttpHelper.DownloadFile(info.index_logo_url, tempDir, LogPath.首页Logo.GetEnumDesc() + ".png"))
                    {
                        Cash.LogManager.Log4NetManager.WriteLog("首页logo下载失败");
                    }
                }
                else
                {
                    Cash.LogManager.Log4NetManager.WriteLog("首页logo下载失败:下载地址为空");
                }
            }
            //下载桌面
            if (!File.Exists(tempDir + LogPath.桌面图标.GetEnumDesc() + ".png"))
            {
                if (!string.IsNullOrEmpty(info.desk_logo_url))
                {
                    if (!HttpHelper.DownloadFile(info.desk_logo_url, tempDir, LogPath.桌面图标.GetEnumDesc() + ".png"))
                    {
                        Cash.LogManager.Log4NetManager.WriteLog("桌面快捷键图片下载失败");
                    }
                }
                else
                {
                    Cash.LogManager.Log4NetManager.WriteLog("桌面快捷键图片下载失败:下载地址为空");
                }
            }
            //下载悬浮框logo
            if (!File.Exists(tempDir + LogPath.悬浮框Logo.GetEnumDesc() + ".png"))
            {
                if (!string.IsNullOrEmpty(info.suspension_logo_url))
                {
                    if (!HttpHelper.DownloadFile(info.suspension_logo_url, tempDir, LogPath.悬浮框Logo.GetEnumDesc() + ".png"))
                    {
                        Cash.LogManager.Log4NetManager.WriteLog("悬浮框logo下载失败");
                    }
                }
                else
                {
                    Cash.LogManager.Log4NetManager.WriteLog("悬浮框logo下载失败:下载地址为空");
                }
            }
            // The .ico is rebuilt from the png at size 48 on every call where the png exists, even
            // if an older .ico is already there.
            string suslogo = tempDir + "\\" + LogPath.悬浮框Logo.GetEnumDesc() + ".png";
            string susico = tempDir + "\\" + LogPath.悬浮框Logo.GetEnumDesc() + ".ico";
            if (File.Exists(suslogo))
            {
                ImageHelper.ConvertIcon(suslogo,susico, 48);
                refreshIcon?.Invoke();
            }
        }


        /// <summary>
        /// Returns null when no merchant record exists. Otherwise it returns a cached or newly
        /// loaded image for the slot, or the generic icon.ico when neither branch produced a
        /// source.
        /// </summary>
        public static ImageSource GetImageSource(LogPath logPath)
        {
           
                merchantInfoModel = new MerchantInfoBLL().Query();
            if (merchantInfoModel == null)
                return null;
            ImageSource source=null;
            // Example: is_oem null with slot 悬浮框Logo loads the bundled floating logo png on the
            // first call and returns the cached copy afterwards.
            if (string.IsNullOrEmpty(merchantInfoModel.is_oem) || merchantInfoModel.is_oem == "0")
            {
                switch (logPath)
                {
                    case LogPath.桌面图标:
                        if (desk_img == null)
                        {
                            desk_img = ImageHelper.GetImageSource(AppDomain.CurrentDomain.BaseDirectory + @"Resources\Images\mivedor_icon.ico");
                        }
                        source = desk_img;
                        break;
                    case LogPath.首页Logo:
                        if (home_img == null)
                        {
                            home_img = ImageHelper.GetImageSource(AppDomain.CurrentDomain.BaseDirectory + @"Resources\Images\Logo\mivedor_home_logo.png");
                        }
                        source = home_img;
                        break;
                    case LogPath.登录Logo:
                        if (login_img == null)
                        {
                            login_img = ImageHelper.GetImageSource(AppDomain.CurrentDomain.BaseDirectory + @"Resources\Images\Logo\mivedor_login_logo.png");
                        }
                        source = login_img;
                        break;
                    case LogPath.悬浮框Logo:
                        if (sus_img == null)
                        {
                            sus_img = ImageHelper.GetImageSource(AppDomain.CurrentDomain.BaseDirectory + @"Resources\Images\Logo\mivedor_sus_logo.png");
                        }
                        source = sus_img;
                        break;
                    case LogPath.任务栏图标:
                        if (taskbar_img == null)
                        {
                            string taskbarLogo = AppDomain.CurrentDomain.BaseDirectory + @"Resources\Images\Logo\mivedor.ico";
                            // When the bundled .ico is absent, it is generated once from the
                            // bundled login logo png into the application folder and then loaded.
                            if (!File.Exists(taskbarLogo))
                            {
                                string taskbarPngLogo = AppDomain.CurrentDomain.BaseDirectory + @"Resources\Images\Logo\mivedor_login_logo.png";
                                ImageHelper.ConvertIcon(taskbarPngLogo, taskbarLogo, 48);
                            }
                            taskbar_img = ImageHelper.GetImageSource(taskbarLogo);
                        }
                        source = taskbar_img;
                        break;
                }
                if (source != null)
                    return source;
            }
            //如果当前是oem商户
            if (merchantInfoModel.is_oem == "1")
            {
                // Desk, home and floating slots read the temp png named after their own slot's
                // description, the same names RefreshResources downloads to.
                string currentLogo = PathHelper.ApplicationData() + "\\Cash3\\temp\\" + logPath.GetEnumDesc() + ".png";
                string currentDeskLogo = PathHelper.ApplicationData() + "\\Cash3\\temp\\" + LogPath.桌面图标.GetEnumDesc() + ".png";
                switch (logPath)
                {
                    case LogPath.桌面图标:
                        if (desk_img == null)
                        {
                            desk_img = ImageHelper.GetImageSource(currentLogo);
                        }
                        source = desk_img;
                        break;
                    case LogPath.首页Logo:
                        if (home_img == null)
                        {
                            home_img = ImageHelper.GetImageSource(currentLogo);
                        }
                        source = home_img;
                        break;
                    case LogPath.登录Logo:
                        if (login_img == null)
                        {
                            // The login slot reuses the desk logo png, because RefreshResources
                            // downloads no separate login logo.
                            login_img = ImageHelper.GetImageSource(currentDeskLogo);
                        }
                        source = login_img;
                        break;
                    case LogPath.悬浮框Logo:
                        if (sus_img == null)
                        {
                            sus_img = ImageHelper.GetImageSource(currentLogo);
                        }
                        source = sus_img;
                        break;
                    case LogPath.任务栏图标:
                        if (taskbar_img == null)
                        {
                            // The taskbar icon is converted from the downloaded desk png into an
                            // .ico in temp the first time it is needed and reused while that file
                            // exists.
                            string taskbarIcon = PathHelper.ApplicationData() + "\\Cash3\\temp\\" + LogPath.桌面图标.GetEnumDesc() + ".ico";
                            if (!File.Exists(taskbarIcon))
                            {
                                ImageHelper.ConvertIcon(currentDeskLogo, taskbarIcon, 48);
                            }
                            taskbar_img = ImageHelper.GetImageSource(taskbarIcon);
                        }
                        source = taskbar_img;
                        break;
                }
                if (source != null)
                    return source;
            }
            // Reached when is_oem is neither empty, "0" nor "1", when the slot is not handled by
            // the chosen switch, or when the chosen image loaded as null.
            return ImageHelper.GetImageSource(AppDomain.CurrentDomain.BaseDirectory + @"Resources\Images\icon.ico");
        }
    }
}
