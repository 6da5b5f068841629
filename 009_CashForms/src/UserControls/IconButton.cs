/*
 * A clickable composite control: a picture box docked left with a label filling the rest, whose
 * clicks and hover events are re-raised or handled as if they came from the control itself.
 * Setting IconImage, IconImagePadding or IconBackground renders a padded bitmap through
 * SetIconImage and uses it as the picture box background, which the Stretch layout scales. Every
 * resize sets the picture box width to the control height, so the icon area stays square. The
 * hover and leave handlers repaint base.BackColor, but only after checking where the pointer
 * really is. ShowIcon removes the picture box from the child list or puts it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Cash.Forms.UserControls
{
    public class IconButton : UserControl
    {
        /// <summary>
        /// Same instance as pic_Icon, kept so RefreshControls can detach and reattach it by
        /// reference.
        /// </summary>
        private readonly PictureBox _iconBox;
        private Image _iconImage;
        private int _iconImagePadding;
        private bool _showIcon = true;
        /// <summary>
        /// Starts white, matching the base.BackColor set in the constructor, so the first leave
        /// does not change the color.
        /// </summary>
        private Color _mouseLeaveColor = Color.White;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pic_Icon;
        private System.Windows.Forms.Label lbl_Text;

        public IconButton()
        {
            // Set before InitializeComponent so the starting background already equals the default
            // MouseLeaveColor.
            base.BackColor = Color.White;
            InitializeComponent();
            _iconBox = pic_Icon;
            // Must follow InitializeComponent, because InitSize resizes pic_Icon, which is created
            // there.
            InitSize();
            InitEvent();
        }

        [Browsable(true)]
        [Description( "获取或设置鼠标滑过颜色")]
        [Category("显示")]
        public Color MouseHoverColor { get; set; } = Color.FromArgb(232, 232, 232);

        /// <summary>
        /// Drawn only when IconImage is null, where it fills the area inside the padding; once an
        /// image is set, this color is not painted.
        /// </summary>
        [Browsable(true)]
        [Description( "获取或设置图标背景颜色，如果背景为图片则不起作用")]
        [Category("显示")]
        public Color IconBackground
        {
            get => _iconBackground;
            set
            {
                _iconBackground = value;
                // Re-renders at once so the icon box reflects the new color.
                SetIconImage(pic_Icon, IconImage, IconImagePadding);
            }
        }
        private Color _iconBackground = Color.Transparent;

        [Browsable(true)]
        [Description( "获取或设置图标")]
        [Category("显示")]
        public Image IconImage
        {
            get => _iconImage;
            set
            {
                _iconImage = value;
                SetIconImage(pic_Icon, value, IconImagePadding);
            }
        }

        [Browsable(true)]
        [Description( "获取或设置图标Padding")]
        [Category("显示")]
        public int IconImagePadding
        {
            get => _iconImagePadding;
            set
            {
                // Padding is applied on all four sides, so the drawn area shrinks by twice this
                // value in each direction.
                _iconImagePadding = value;
                SetIconImage(pic_Icon, IconImage, IconImagePadding);
            }
        }

        [Browsable(true)]
        [Description( "获取或设置是否显示图标")]
        [Category("显示")]
        [DefaultValue(true)]
        public bool ShowIcon
        {
            get => _showIcon;
            set
            {
                _showIcon = value;
                // Adds or removes the icon box immediately; the label then refills the freed
                // space.
                RefreshControls();
            }
        }

        [Browsable(true)]
        [Description( "获取或设置按钮显示名称")]
        [Category("显示")]
        public Font TextFont
        {
            get => lbl_Text.Font;
            set => lbl_Text.Font = value;
        }

        [Browsable(true)]
        [Description( "获取或设置按钮显示名称")]
        [Category("显示")]
        [DefaultValue( "lable")]
        public string TextValue
        {
            get => lbl_Text.Text;
            set => lbl_Text.Text = value;
        }

        /// <summary>
        /// Shadows the inherited BackColor with a plain stored value; the painted background comes
        /// only from base.BackColor, which MouseLeaveColor and the hover handlers set.
        /// </summary>
        public new Color BackColor { get; set; }

        [Browsable(true)]
        [Description( "获取或设置鼠标离开时的颜色")]
        [Category("显示")]
        [DefaultValue(null)]
        public Color MouseLeaveColor
        {
            get => _mouseLeaveColor;
            set
            {
                _mouseLeaveColor = value;
                base.BackColor = value;
            }
        }


        /// <summary>
        /// Only the two children are wired: between them (Left and Fill docking) they cover the
        /// surface, so pointer and click events arrive through them.
        /// </summary>
        private void InitEvent()
        {
            lbl_Text.MouseEnter += OnBtnMouseEnter;
            pic_Icon.MouseEnter += OnBtnMouseEnter;
            lbl_Text.MouseLeave += OnBtnMouseLeave;
            pic_Icon.MouseLeave += OnBtnMouseLeave;

            lbl_Text.Click += OnBtnClick;
            pic_Icon.Click += OnBtnClick;
        }

        /// <summary>
        /// Returns early when the child list already matches ShowIcon, so setting the same value
        /// again changes nothing.
        /// </summary>
        private void RefreshControls()
        {
            if (ShowIcon)
            {
                if (Controls.Contains(_iconBox))
                    return;

                Control[] controls = { _iconBox, lbl_Text };
                Controls.Clear();
                // Reversing adds lbl_Text first and _iconBox last, the same order
                // InitializeComponent uses, so the left-docked icon is laid out before the label
                // fills the remainder.
                Controls.AddRange(controls.Reverse().ToArray());
            }
            else
            {
                if (!Controls.Contains(_iconBox))
                    return;
                Controls.Remove(_iconBox);
            }
        }

        private void OnBtnClick(object sender, EventArgs e)
        {
            // Re-raises the child click as this control's Click, so subscribers attach to
            // IconButton rather than to its parts.
            this.OnClick(e);
        }

        private void OnBtnMouseLeave(object sender, EventArgs e)
        {
            // Moving from the label onto the icon raises the label's MouseLeave while the pointer
            // is still inside; this bounds check skips the reset, so the hover color stays.
            var p = MousePosition;
            p = PointToClient(p);
            if (ClientRectangle.Contains(p))
            {
                return;
            }

            base.BackColor = MouseLeaveColor;
        }

        private void OnBtnMouseEnter(object sender, EventArgs e)
        {
            var p = MousePosition;
            p = PointToClient(p);
            // Ignored if the pointer is already outside the client area by the time the event is
            // handled.
            if (!ClientRectangle.Contains(p))
            {
                return;
            }

            base.BackColor = this.MouseHoverColor;
        }

        private void InitSize()
        {
            // Keeps the icon box square: at the designer size of 100x23 the box becomes 23x23.
            pic_Icon.Width = Height;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Re-squares the icon box on every resize; the bitmap is not rebuilt, and the Stretch
            // layout scales the existing one.
            InitSize();
        }

        /// <summary>
        /// 合并图片
        /// </summary>
        private void SetIconImage(PictureBox pictureBox, Image iconImage, int padding)
        {
            // Builds a bitmap the size of the box with the content inset by padding on every side.
            // For a 23x23 box with padding 3, the content is 17x17 at (3,3). With padding of half
            // the box's smaller side or more the resize returns null and no icon is drawn.
            int w = pictureBox.Width;
            int h = pictureBox.Height;
            Image finalImage = new Bitmap(w, h);

            // With no image, only the padded inner rectangle is filled with IconBackground on the
            // transparent bitmap.
            if (iconImage == null)
            {
                Graphics g = Graphics.FromImage(finalImage);

                Rectangle rect = new Rectangle(0, 0, w, h);

                //填充底图背景色 
                g.FillRectangle(Brushes.Transparent, rect);
                g.DrawRectangle(Pens.Transparent, rect);

                rect = new Rectangle(padding, padding, w - 2 * padding, h - 2 * padding);
                g.FillRectangle(new SolidBrush(IconBackground), rect);
                g.DrawRectangle(new Pen(IconBackground), rect);

                g.Dispose();
                pictureBox.BackgroundImage = finalImage;
                return;
            }

            // Scaled to the inner size, e.g. 17x17 for a 23x23 box with padding 3.
            Image img = ResizeImage(iconImage, w - 2 * padding, h - 2 * padding);

            Graphics g1 = Graphics.FromImage(finalImage);

            Rectangle r = new Rectangle(0, 0, w, h);

            //填充底图背景色 
            g1.FillRectangle(Brushes.Transparent, r);
            g1.DrawRectangle(Pens.Transparent, r);
            //把这个图片，画到底图中间，居中，这就是合并图片的关键语句了 
            if (img != null)
            {
                // Drawn at the padding offset so that the margins are equal on every side.
                g1.DrawImage(img, padding, padding, img.Width, img.Height);
            }

            g1.Dispose();
            pictureBox.BackgroundImage = finalImage;

        }

        /// <summary>
        /// 压缩图像
        /// </summary>
        private Image ResizeImage(Image bmp, int newW, int newH)
        {
            // Any exception, such as a Bitmap of zero or negative size, is caught and turned into
            // null, which SetIconImage treats as having nothing to draw.
            try
            {

                Bitmap b = new Bitmap(newW, newH);
                Graphics g = Graphics.FromImage(b);

                // Bicubic interpolation smooths the result when a large source is shrunk to icon
                // size.
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                // Stretches the whole source image into the target rectangle, without keeping its
                // aspect ratio.
                g.DrawImage(bmp, new Rectangle(0, 0, newW, newH), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                g.Dispose();

                return b;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base release the child
        /// controls.
        /// </summary>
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
            this.pic_Icon = new System.Windows.Forms.PictureBox();
            this.lbl_Text = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_Icon
            // 
            this.pic_Icon.BackColor = System.Drawing.Color.Transparent;
            this.pic_Icon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_Icon.Dock = System.Windows.Forms.DockStyle.Left;
            this.pic_Icon.ImageLocation = "";
            this.pic_Icon.Location = new System.Drawing.Point(0, 0);
            this.pic_Icon.Name = "pic_Icon";
            this.pic_Icon.Size = new System.Drawing.Size(50, 23);
            this.pic_Icon.TabIndex = 0;
            this.pic_Icon.TabStop = false;
            this.pic_Icon.Tag = "1";
            // 
            // lbl_Text
            // 
            this.lbl_Text.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl_Text.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Text.Location = new System.Drawing.Point(50, 0);
            this.lbl_Text.Name = "lbl_Text";
            this.lbl_Text.Size = new System.Drawing.Size(50, 23);
            this.lbl_Text.TabIndex = 1;
            this.lbl_Text.Tag = "2";
            this.lbl_Text.Text = "lable";
            this.lbl_Text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IconButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_Text);
            this.Controls.Add(this.pic_Icon);
            this.Name = "IconButton";
            this.Size = new System.Drawing.Size(100, 23);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Icon)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
