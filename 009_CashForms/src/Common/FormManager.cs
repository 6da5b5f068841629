/*
 * Keeps a process-wide list of FormBase windows, filled by each form's constructor and reduced as
 * forms close, and broadcasts messages such as theme changes to each form that is not disposed. It
 * also remembers the form whose exact type is MainForm, so actions from other threads can run on
 * that form's UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRITETIX.Common.Support.Forms;
using NLog;

namespace Cash.Forms.Common
{
    public static class FormManager
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// RegisterForm keeps duplicates out by comparing Uid.
        /// </summary>
        private static readonly List<FormBase> RegistedForms = new List<FormBase>();

        private static MainForm _mainWindow;
        public static MainForm MainWindow
        {
            get
            {
                return _mainWindow;
            }
        }

        public static void RegisterForm(FormBase frm)
        {
            if (RegistedForms.Any(x => x.Uid.Equals(frm.Uid)))
            {
                return;
            }
            RegistedForms.Add(frm);

            // Requires an exact type match, so a subclass of MainForm is not taken as the main
            // window.
            if (frm.GetType() == typeof(MainForm))
            {
                _mainWindow = (MainForm)frm;
            }
        }

        public static void RemoveForm(FormBase frm)
        {
            // Presence is checked by Uid before the instance is removed; an unknown form is
            // ignored.
            if (RegistedForms.FirstOrDefault(x => x.Uid.Equals(frm.Uid)) != null)
            {
                RegistedForms.Remove(frm);
            }
        }


        public static void SendMessage(object msg)
        {
            RegistedForms.ForEach(x =>
            {
                try
                {
                    // Disposed forms are skipped but stay in the list until RemoveForm runs.
                    if (x.IsDisposed)
                    {
                        return;
                    }
                    x.ReceiveMessage(msg);
                }
                catch (Exception ex)
                {
                    // A form that throws is logged, and the loop goes on to the remaining forms.
                    Logger.Warn(ex, $"对窗体{x}发送消息时，响应异常。异常信息：{ex.Message} \r\n{ex.StackTrace}");
                }
            });
        }

        public static void DelegateMainThreadRun(Action action)
        {
            // If no MainForm has been registered, the action is dropped without running.
            if (MainWindow != null)
            {
                if (MainWindow.InvokeRequired)
                {
                    // Invoke blocks the caller until the action has finished on the UI thread.
                    MainWindow.Invoke(action);
                }
                else
                {
                    action.Invoke();
                }
            }
        }
    }
}
