/*
 * Gives every window a common base that registers itself with FormManager when constructed,
 * applies the configured theme on load and whenever a theme message arrives, and sends key presses
 * through a per-form table of hotkey handlers. Derived forms add handlers in InitHotKeys.
 * ProcessCmdKey splits each key press into modifiers and key, looks the pair up as a HotKey value
 * and runs the matching handler. The base also restores and saves DataGridView column layouts
 * through ColumnsConfig for up to two grids. After a form closes it is unregistered, and a modal
 * dialog is also disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cash.Configuration;
using Cash.Entity;
using BRITETIX.Common.Support.Forms;
using ColumnStyle = Cash.Entity.ColumnStyle;

namespace Cash.Forms.Common
{
	// Base form to all windows and Dialog
	public class FormBase : Form
	{
		private string _uid;

		/// <summary>
		/// Created on first read and fixed from then on, so FormManager can tell forms apart by
		/// this value.
		/// </summary>
		public string Uid => _uid ?? (_uid = Guid.NewGuid().ToString());

		/// <summary>
		/// SaveColumnStyle writes nothing unless this is true.
		/// </summary>
		protected bool ColumnChanged = false;

		/// <summary>
		/// Keyed by value (modifier plus key), so each combination has one handler; a handler that
		/// returns true consumes the key.
		/// </summary>
		private Dictionary<HotKey, Func<bool>> RegisterHotkeys { get; } = new Dictionary<HotKey, Func<bool>>();

		protected FormBase()
		{
			// Makes the form receive key events before its child controls do.
			KeyPreview = true;
			FormManager.RegisterForm(this);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			SetThemeStyle();

			InitHotKeys();
		}

        protected virtual void InitHotKeys()
		{
			// Both defaults return true, so Alt+F4 and Alt+Space are marked handled and skip base
			// key processing; an override that does not call base.InitHotKeys leaves these keys to
			// the default behaviour.
			RegisterHotKey(Keys.Alt, Keys.F4, () => { return true; });
			RegisterHotKey(Keys.Alt, Keys.Space, () => { return true; });
		}

		/// <summary>
		/// If the combination is already registered, this returns false and keeps the existing
		/// handler, so the first registration wins.
		/// </summary>
		protected bool RegisterHotKey(Keys modifiers, Keys key, Func<bool> process)
		{
			HotKey hotKey = new HotKey(modifiers, key);

			if (RegisterHotkeys.ContainsKey(hotKey))
			{
				return false;
			}

			RegisterHotkeys.Add(hotKey, process);

			return true;
		}


		/// <summary>
		/// Returns false when no handler is registered for the combination.
		/// </summary>
		protected bool UnRegisterHotKey(Keys modifiers, Keys key)
		{
			HotKey hotKey = new HotKey(modifiers, key);

			if (!RegisterHotkeys.ContainsKey(hotKey))
			{
				return false;
			}

			RegisterHotkeys.Remove(hotKey);

			return true;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			var modifiers = ExtractModifier(keyData);
			// XOR clears the modifier bits. For example, Ctrl+Shift+S arrives as Control|Shift|S,
			// ExtractModifier yields Control|Shift, and the lookup becomes key S with those
			// modifiers.
			var hotKey = new HotKey(modifiers, keyData ^ modifiers);
			if (!RegisterHotkeys.ContainsKey(hotKey))
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}

			// A handler that returns false lets the key go on to normal WinForms processing.
			return RegisterHotkeys[hotKey]() || base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Keeps only the Control, Alt and Shift bits; every other bit stays with the key part.
		/// </summary>
		private Keys ExtractModifier(Keys key)
		{
			Keys result = Keys.None;
			if ((key & Keys.Control) == Keys.Control)
			{
				result |= Keys.Control;
			}
			if ((key & Keys.Alt) == Keys.Alt)
			{
				result |= Keys.Alt;
			}
			if ((key & Keys.Shift) == Keys.Shift)
			{
				result |= Keys.Shift;
			}
			return result;
		}

		// 移动窗口
		public void MoveLocation()
		{
			Win32.ReleaseCapture();
			Win32.SendMessage(Handle, 274, 61457, 0);
		}

		public virtual void ReceiveMessage(object msg)
		{
			if (msg is MessageType messageType && messageType == MessageType.Theme)
			{
				SetThemeStyle();
			}
		}

		// 设置窗体颜色模式
		public virtual void SetThemeStyle()
		{
			Theme mode = AppConfig.StyleName.GetThemeByName();
			// If no theme matches the configured style name, the window keeps its current look.
			if (mode == null)
			{
				return;
			}
			mode.SetWindowTheme(this);
		}

		/// <summary>
		/// 给DataGridView设置列属性
		/// </summary>
		/// <param name="formName">窗体ID</param>
		/// <param name="dataView">第一个DataGridView控件</param>
		/// <param name="dataView2">第二个DataGridView控件</param>
		public void SetColumnStyle(string formName, DataGridView dataView, DataGridView dataView2 = null)
		{
			// Each saved entry is matched by column name. GridIndex 0 targets the first grid and
			// any other value the second. An entry is skipped when its grid is absent or lacks the
			// column, and such columns keep their current settings.
			var columnStyles = ColumnsConfig.GetColumnSetting(formName);
			foreach (var columnStyle in columnStyles)
			{
				DataGridViewColumn dataGridViewColumn;
				if (columnStyle.GridIndex == 0)
				{
					dataGridViewColumn = dataView.Columns.Contains(columnStyle.ColumnName) ? dataView.Columns[columnStyle.ColumnName] : null;
				}
				else
				{
					dataGridViewColumn = dataView2?.Columns.Contains(columnStyle.ColumnName) == true ? dataView2.Columns[columnStyle.ColumnName] : null;
				}

				if (dataGridViewColumn != null)
				{
					dataGridViewColumn.Visible = columnStyle.Visible;
					dataGridViewColumn.DisplayIndex = columnStyle.Index;
					dataGridViewColumn.Width = columnStyle.Width;
				}
			}
		}

		/// <summary>
		/// 保存DataGridView列的新属性
		/// </summary>
		public void SaveColumnStyle(string formName, DataGridView dataView, DataGridView dataView2 = null)
		{
			if (ColumnChanged)
			{
				// A null first grid gives null here; it is replaced below by an empty list so the
				// second grid can still be saved.
				var columnStyles = dataView?.Columns.Cast<DataGridViewColumn>().Select(i => new ColumnStyle
				{
					PharmacyId = GlobalState.CurrentPharmacy.Id,
					FormName = formName,
					GridIndex = 0,
					ColumnName = i.Name,
					Visible = i.Visible,
					Index = i.DisplayIndex,
					Width = i.Width,
					Align = 0
				}).ToList();

                if (columnStyles == null)
                {
                    columnStyles = new List<ColumnStyle>();
                }

				if(dataView2 != null)
				{
					// Second-grid columns get GridIndex 1, which SetColumnStyle maps back to
					// dataView2.
					columnStyles.AddRange(dataView2.Columns.Cast<DataGridViewColumn>().Select(i => new ColumnStyle()
					{
						PharmacyId = GlobalState.CurrentPharmacy.Id,
						FormName = formName,
						GridIndex = 1,
						ColumnName = i.Name,
						Visible = i.Visible,
						Index = i.DisplayIndex,
						Width = i.Width,
						Align = 0
					}));
				}
				ColumnsConfig.SaveColumnSetting(formName, columnStyles);
			}
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			// Takes the form out of the broadcast list, so later messages no longer reach it.
			FormManager.RemoveForm(this);
			// A closed dialog is disposed once its caller has read it (the next idle), so it and the
			// message boxes it owned are never left to the finalizer, which under Mono lays out
			// their owner with fonts already finalized.
			if (Modal)
			{
				EventHandler idle = null;
				// The handler removes itself before disposing, so it runs only once; declaring it
				// as null first lets the lambda refer to itself.
				idle = (sender, args) => { Application.Idle -= idle; Dispose(); };
				Application.Idle += idle;
			}
		}

		~FormBase()
		{
			// RemoveForm does nothing if the form has already left the list.
			FormManager.RemoveForm(this);
		}
	}

    /// <summary>
    /// Two instances are equal when both modifier and key match, which the dictionary lookup in
    /// FormBase depends on.
    /// </summary>
    public sealed class HotKey : IEquatable<HotKey>
    {
        public HotKey(Keys modifier, Keys key)
        {
            Modifier = modifier;
            Key = key;
        }

        public Keys Modifier { get; }

        public Keys Key { get; }

        public bool Equals(HotKey other)
        {
            if (other == null)
            {
                return false;
            }

            return Modifier == other.Modifier && Key == other.Key;
        }

        public override bool Equals(object obj)
        {
            var other = obj as HotKey;
            return other != null && other.Equals(this);
        }

        public override int GetHashCode()
        {
            // Mixes both parts, so combinations with the same key but different modifiers usually
            // hash apart.
            return ((int)Modifier * 397) ^ ((int)Key);
        }

        public override string ToString()
        {
            return $"Modifier: {Modifier}, Key: {Key}";
        }
    }
}
