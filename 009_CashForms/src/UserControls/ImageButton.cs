/*
 * An icon panel stacked above a centered caption that changes look on hover and acts as one
 * clickable surface. Hovering swaps the icon to IconHoverImage and the caption color to
 * MouseHoverToolColor; leaving restores IconImage and MouseLeaveTextColor. The enter and leave
 * handlers check the pointer position, so passing between child controls does not reset the look.
 * Clicks on any of the three children are raised as the control's own Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Cash.Forms.UserControls
{
    public class ImageButton : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel p_iconParent;
        private System.Windows.Forms.Panel p_icon;
        private System.Windows.Forms.Label lbl_name;

        public ImageButton()
        {
            InitializeComponent();
            // The control itself and p_iconParent use MouseHover, which fires only after the
            // pointer rests, while the label and p_icon use MouseEnter.
            MouseHover += ImageButton_MouseEnter;
            MouseLeave += ImageButton_MouseLeave;

            lbl_name.MouseEnter += ImageButton_MouseEnter;
            lbl_name.MouseLeave += ImageButton_MouseLeave;

            p_iconParent.MouseHover += ImageButton_MouseEnter;
            p_iconParent.MouseLeave += ImageButton_MouseLeave;

            p_icon.MouseEnter += ImageButton_MouseEnter;
            p_icon.MouseLeave += ImageButton_MouseLeave;

            // The children cover the control, so their clicks are forwarded as this control's
            // Click.
            p_icon.Click += (sender, e) => this.OnClick(e);
            p_iconParent.Click += (sender, e) => this.OnClick(e);
            lbl_name.Click += (sender, e) => this.OnClick(e);
        }

        [Browsable(true)]
        [Description( "鼠标离开字体颜色")]
        [Category("外观")]
        [DefaultValue(null)]
        public Color MouseLeaveTextColor
        {
            get => _mouseLeaveTextColor;
            set
            {
                _mouseLeaveTextColor = value;
                // Applied to the caption at once, so the set color shows before any hover.
                lbl_name.ForeColor = value;
            }
        }
        private Color _mouseLeaveTextColor = Color.Black;

        [Browsable(true)]
        [Description( "鼠标滑过字体颜色")]
        [Category("外观")]
        [DefaultValue(null)]
        public Color MouseHoverToolColor { get; set; } = Color.FromArgb(238, 83, 78);

        [Browsable(true)]
        [Description( "图标")]
        [Category("外观")]
        [DefaultValue(null)]
        public Image IconImage
        {
            get => _iconImage;
            set
            {
                _iconImage = value;
                p_icon.BackgroundImage = value;
            }
        }

        [Browsable(true)]
        [Description( "鼠标滑过的图标")]
        [Category("外观")]
        [DefaultValue(null)]
        public Image IconHoverImage { get; set; }


        [Browsable(true)]
        [Description( "图标名称")]
        [Category("外观")]
        [DefaultValue( "")]
        public string IconName
        {
            get => _iconName;
            set
            {
                _iconName = value;
                lbl_name.Text = value;
            }
        }

        [Browsable(true)]
        [Description( "文本字体")]
        [Category("外观")]
        public Font IconFont
        {
            // When no font has been set, the first read caches the label's current font.
            get => _iconFont ?? (_iconFont = lbl_name.Font);
            set
            {
                _iconFont = value;
                lbl_name.Font = value;
            }
        }

        private Image _iconImage;
        private string _iconName;
        private Font _iconFont;

        private void ImageButton_MouseEnter(object sender, EventArgs e)
        {
            var p = MousePosition;
            p = PointToClient(p);
            // Skips the hover look if the pointer has already left the client area.
            if (!ClientRectangle.Contains(p))
            {
                return;
            }

            lbl_name.ForeColor = MouseHoverToolColor;
            // If IconHoverImage is null, the icon panel shows no image while hovered.
            p_icon.BackgroundImage = IconHoverImage;
        }

        private void ImageButton_MouseLeave(object sender, EventArgs e)
        {
            var p = MousePosition;
            p = PointToClient(p);
            // Leaving one child for another inside the control keeps the hover look.
            if (ClientRectangle.Contains(p))
            {
                return;
            }

            lbl_name.ForeColor = MouseLeaveTextColor;
            // Puts back the normal icon and caption color.
            p_icon.BackgroundImage = IconImage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.p_iconParent = new System.Windows.Forms.Panel();
            this.p_icon = new System.Windows.Forms.Panel();
            this.lbl_name = new System.Windows.Forms.Label();
            this.p_iconParent.SuspendLayout();
            this.SuspendLayout();
            // 
            // p_iconParent
            // 
            this.p_iconParent.BackColor = System.Drawing.Color.Transparent;
            this.p_iconParent.Controls.Add(this.p_icon);
            this.p_iconParent.Dock = System.Windows.Forms.DockStyle.Top;
            this.p_iconParent.Location = new System.Drawing.Point(0, 0);
            this.p_iconParent.Name = "p_iconParent";
            this.p_iconParent.Size = new System.Drawing.Size(90, 70);
            this.p_iconParent.TabIndex = 0;
            // 
            // p_icon
            // 
            this.p_icon.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.p_icon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.p_icon.Location = new System.Drawing.Point(11, 0);
            this.p_icon.Name = "p_icon";
            this.p_icon.Size = new System.Drawing.Size(68, 68);
            this.p_icon.TabIndex = 0;
            // 
            // lbl_name
            // 
            this.lbl_name.BackColor = System.Drawing.Color.Transparent;
            this.lbl_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_name.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_name.Location = new System.Drawing.Point(0, 70);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(90, 27);
            this.lbl_name.TabIndex = 1;
            this.lbl_name.Text = "上传销售数据";
            this.lbl_name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ImageButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lbl_name);
            this.Controls.Add(this.p_iconParent);
            this.Name = "ImageButton";
            this.Size = new System.Drawing.Size(90, 97);
            this.p_iconParent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
