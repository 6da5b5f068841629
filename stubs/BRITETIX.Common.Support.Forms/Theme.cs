// Stands in for BRITETIX.Common.Support.Forms (in-house library, no source): Theme and the string.GetThemeByName()
// extension, the members 009's FormBase calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BRITETIX.Common.Support.Forms
{
    /// <summary>
    /// A named colour scheme for the till's windows. Empty colours keep what the form's designer set.
    /// </summary>
    public class Theme
    {
        public Theme(string name, Color backColor, Color foreColor)
        {
            Name = name;
            BackColor = backColor;
            ForeColor = foreColor;
        }

        public string Name { get; }

        public Color BackColor { get; }

        public Color ForeColor { get; }

        public void SetWindowTheme(Form form)
        {
            if (!BackColor.IsEmpty)
            {
                form.BackColor = BackColor;
            }
            if (!ForeColor.IsEmpty)
            {
                form.ForeColor = ForeColor;
            }
        }
    }

    public static class ThemeExtensions
    {
        // The settings screen offers one style, "Default": the look the forms were designed with.
        private static readonly Dictionary<string, Theme> Themes = new Dictionary<string, Theme>(StringComparer.OrdinalIgnoreCase)
        {
            { "Default", new Theme("Default", Color.Empty, Color.Empty) }
        };

        /// <summary>
        /// The theme of that name, or null when the name is empty or unknown.
        /// </summary>
        public static Theme GetThemeByName(this string name)
        {
            return name != null && Themes.TryGetValue(name, out var theme) ? theme : null;
        }
    }
}
