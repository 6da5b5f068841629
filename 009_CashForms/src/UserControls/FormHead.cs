/*
 * Builds a custom title bar for a form: an icon on the left, a filling title label, and a
 * right-hand panel of settings, minimize and close image buttons, each as wide as the bar is tall.
 * The Show* properties add or remove buttons in a display list, and the panel is then rebuilt from
 * that list in descending Tag order so the sequence set up in InitializeComponent is restored.
 * Image and padding properties re-render each icon into a bitmap sized to its box, and SizeChanged
 * handlers repeat that when InitSize resizes the boxes. Close and minimize act on the nearest
 * ancestor Form, which is found once and cached. Settings raises SetClickEvent, and a press on the
 * bar calls a public MoveLocation method on that form by reflection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Cash.Forms.UserControls
{
    public class FormHead : UserControl
    {
        private bool _showClose = true;
        private bool _showMinState = true;
        private bool _showSetting = true;
        /// <summary>
        /// Every state button, sorted by Tag descending in InitControls and not changed afterwards;
        /// SetStateBtn takes buttons from here when they are shown again.
        /// </summary>
        private List<PictureBox> _allStateControls;
        /// <summary>
        /// The buttons currently shown, kept as a separate list so removals leave _allStateControls
        /// intact; its order doesn't matter because RefreshState sorts it.
        /// </summary>
        private List<PictureBox> _displayStateControls;
        /// <summary>
        /// Held so the icon can be put back into Controls after ShowIcon false has removed it.
        /// </summary>
        private PictureBox _iconPictureBox;
        /// <summary>
        /// Button names used by SetStateBtn as keys to match entries in the two lists.
        /// </summary>
        private string _closeBtnName;
        private string _minStateBtnName;
        private string _settingBtnName;
        private string _title = "";
        private bool _showIcon = true;
        private Image _iconImage;
        private Image _closeImage;
        private Image _minStateImage;
        private Image _settingImage;
        private int _iconPadding;
        private Font _titleFont;
        /// <summary>
        /// Filled by FindParentForm the first time a Form ancestor is found.
        /// </summary>
        private Form _parentForm;
        private int _closeIconPadding;
        private int _settingIconPadding;
        private int _minStateIconPadding;

        private IContainer components;
        private PictureBox pic_Icon;
        private Label lbl_Title;
        private Panel p_State;
        private PictureBox pic_Set;
        private PictureBox pic_Min;
        private PictureBox pic_Close;

        /// <summary>
        /// 设置标题按钮点击事件
        /// </summary>
        public event Action SetClickEvent;

        /// <summary>
        /// 是否显示关闭按钮
        /// </summary>
        [Browsable(true)]
        [Description("是否显示关闭按钮")]
        [Category("状态")]
        [DefaultValue(true)]
        public bool ShowClose
        {
            get => _showClose;
            set
            {
                _showClose = value;
                // The display list is updated first and RefreshState then rebuilds p_State from
                // it; ShowMinState and ShowSetting follow the same two steps.
                SetStateBtn(_showClose, _closeBtnName);
                RefreshState();
            }
        }

        /// <summary>
        /// 是否可以拖动
        /// </summary>
        [Browsable(true)]
        [Description("是否可以拖动")]
        [Category("状态")]
        [DefaultValue(true)]
        public bool CanDrag { get; set; } = true;

        /// <summary>
        /// 是否显示最小化按钮
        /// </summary>
        [Browsable(true)]
        [Description("是否显示最小化按钮")]
        [Category("状态")]
        [DefaultValue(true)]
        public bool ShowMinState
        {
            get => _showMinState;
            set
            {
                _showMinState = value;
                SetStateBtn(_showMinState, _minStateBtnName);
                RefreshState();
            }
        }

        /// <summary>
        /// 是否显示设置按钮
        /// </summary>
        [Browsable(true)]
        [Description("是否显示设置按钮")]
        [Category("状态")]
        [DefaultValue(true)]
        public bool ShowSetting
        {
            get => _showSetting;
            set
            {
                _showSetting = value;
                SetStateBtn(_showSetting, _settingBtnName);
                RefreshState();
            }
        }

        /// <summary>
        /// 是否显示图标
        /// </summary>
        [Browsable(true)]
        [Description("是否显示图标")]
        [Category("状态")]
        [DefaultValue(true)]
        public bool ShowIcon
        {
            get => _showIcon;
            set
            {
                _showIcon = value;
                RefreshIconShowState(value);
            }
        }

        private void RefreshIconShowState(bool value)
        {
            if (value)
            {
                if (!Controls.Contains(_iconPictureBox))
                {
                    // Tags compare as strings: p_State "3", lbl_Title "2", pic_Icon "1", so
                    // descending order re-adds them in the order InitializeComponent does and the
                    // Fill label still gets the space left by the docked icon and panel. The order
                    // holds only while tags stay single digits, since "10" sorts below "2".
                    var controls = Controls.OfType<Control>().ToList();
                    controls.Add(_iconPictureBox);
                    var list = controls.OrderByDescending(x => x.Tag);
                    Controls.Clear();
                    Controls.AddRange(list.ToArray());
                }
            }
            else
            {
                if (Controls.Contains(_iconPictureBox))
                {
                    // The label's Fill takes the freed space; the picture box itself stays
                    // referenced by _iconPictureBox.
                    Controls.Remove(_iconPictureBox);
                }
            }
        }

        /// <summary>
        /// 标题图标
        /// </summary>
        [Browsable(true)]
        [Description("标题图标")]
        [Category("状态")]
        [DefaultValue(null)]
        public Image IconImage
        {
            get => _iconImage;
            set
            {
                _iconImage = value;
                // A null value clears the box's background, including the image the designer
                // loaded into pic_Icon.
                SetIconImage(pic_Icon, value, IconPadding);
            }
        }

        /// <summary>
        /// 关闭图标
        /// </summary>
        [Browsable(true)]
        [Description("关闭图标")]
        [Category("状态")]
        [DefaultValue(null)]
        public Image CloseImage
        {
            get => _closeImage;
            set
            {
                _closeImage = value;
                SetIconImage(pic_Close, value, CloseIconPadding);
            }
        }

        /// <summary>
        /// 关闭图标Padding
        /// </summary>
        [Browsable(true)]
        [Description("关闭图标Padding")]
        [Category("状态")]
        [DefaultValue(0)]
        public int CloseIconPadding
        {
            get => _closeIconPadding;
            set
            {
                _closeIconPadding = value;
                // Redraws with the stored image; while CloseImage is null this clears pic_Close's
                // background instead, designer image included. The other padding setters behave
                // the same way for their boxes.
                SetIconImage(pic_Close, CloseImage, CloseIconPadding);
            }
        }

        /// <summary>
        /// 关闭状态按钮指向时的背景颜色
        /// </summary>
        [Browsable(true)]
        [Description("设置关闭状态按钮指向时的基础颜色")]
        [Category("状态")]
        public Color CloseStateBackMouseHover { get; set; } = Color.FromArgb(239, 83, 78);

        /// <summary>
        /// 最小化图标
        /// </summary>
        [Browsable(true)]
        [Description("最小化图标")]
        [Category("状态")]
        [DefaultValue(null)]
        public Image MinStateImage
        {
            get => _minStateImage;
            set
            {
                _minStateImage = value;
                SetIconImage(pic_Min, value, MinStateIconPadding);
            }
        }

        /// <summary>
        /// 关闭图标Padding
        /// </summary>
        [Browsable(true)]
        [Description("关闭图标Padding")]
        [Category("状态")]
        [DefaultValue(0)]
        public int MinStateIconPadding
        {
            get => _minStateIconPadding;
            set
            {
                _minStateIconPadding = value;
                SetIconImage(pic_Min, MinStateImage, MinStateIconPadding);
            }
        }

        /// <summary>
        /// 设置图表
        /// </summary>
        [Browsable(true)]
        [Description("设置图表")]
        [Category("状态")]
        [DefaultValue(null)]
        public Image SettingImage
        {
            get => _settingImage;
            set
            {
                _settingImage = value;
                SetIconImage(pic_Set, value, SettingIconPadding);
            }
        }

        /// <summary>
        /// 设置图标Padding
        /// </summary>
        [Browsable(true)]
        [Description("设置图标Padding")]
        [Category("状态")]
        [DefaultValue(0)]
        public int SettingIconPadding
        {
            get => _settingIconPadding;
            set
            {
                _settingIconPadding = value;
                SetIconImage(pic_Set, SettingImage, SettingIconPadding);
            }
        }

        /// <summary>
        /// 设置状态按钮指向时的基础颜色
        /// </summary>
        [Browsable(true)]
        [Description("设置状态按钮指向时的基础颜色")]
        [Category("状态")]
        public Color StateBackMouseHover { get; set; } = Color.FromArgb(33, 255, 255, 255);

        /// <summary>
        /// 标题图标Padding
        /// </summary>
        [Browsable(true)]
        [Description("标题图标Padding")]
        [Category("状态")]
        [DefaultValue(0)]
        public int IconPadding
        {
            get => _iconPadding;
            set
            {
                _iconPadding = value;
                SetIconImage(pic_Icon, IconImage, value);
            }
        }

        /// <summary>
        /// 设置标题内容
        /// </summary>
        [Browsable(true)]
        [Description("设置标题内容")]
        [Category("显示")]
        [DefaultValue("")]
        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                // Only the label text changes; layout and font are left as they are.
                lbl_Title.Text = value;
            }
        }

        /// <summary>
        /// 设置标题字体
        /// </summary>
        [Browsable(true)]
        [Description("设置标题字体")]
        [Category("显示")]
        public Font TitleFont
        {
            // Falls back to the label's own font until TitleFont is set; OnFontChanged later
            // replaces the label font without touching _titleFont.
            get => _titleFont ?? lbl_Title.Font;
            set
            {
                _titleFont = value;
                lbl_Title.Font = value;
            }
        }

        public FormHead()
        {
            InitializeComponent();
            // This runs before the SizeChanged handlers are attached. Those handlers redraw only
            // an image that has been set, so the designer's images stay.
            InitSize();
            InitEventRegister();

            // InitControls reads p_State's children and the button names, so it must run before
            // any Show* setter; running it here covers every setter applied after construction.
            InitControls();
        }

        private void InitEventRegister()
        {
            pic_Close.Click += OnCloseClick;
            pic_Min.Click += OnMinWindowClick;
            pic_Set.Click += OnSetClick;

            pic_Close.MouseEnter += OnIconMouseEnter;
            pic_Close.MouseLeave += OnIconMouseLeave;
            pic_Min.MouseEnter += OnIconMouseEnter;
            pic_Min.MouseLeave += OnIconMouseLeave;
            pic_Set.MouseEnter += OnIconMouseEnter;
            pic_Set.MouseLeave += OnIconMouseLeave;

            // Each resize re-renders the icon at the new box size, e.g. with Height 40 InitSize
            // makes each box 40 wide and docking makes it 40 tall, so the image is redrawn into a
            // 40x40 bitmap.
            pic_Icon.SizeChanged +=
                (sender, e) => { if (IconImage != null) SetIconImage(pic_Icon, IconImage, IconPadding); };
            pic_Min.SizeChanged +=
                (sender, e) => { if (MinStateImage != null) SetIconImage(pic_Min, MinStateImage, MinStateIconPadding); };
            pic_Close.SizeChanged +=
                (sender, e) => { if (CloseImage != null) SetIconImage(pic_Close, CloseImage, CloseIconPadding); };
            pic_Set.SizeChanged +=
                (sender, e) => { if (SettingImage != null) SetIconImage(pic_Set, SettingImage, SettingIconPadding); };

            // Presses on the icon, the title or the bare panel area start a drag; the buttons
            // themselves don't.
            pic_Icon.MouseDown += OnHeadMouseDown;
            lbl_Title.MouseDown += OnHeadMouseDown;
            p_State.MouseDown += OnHeadMouseDown;
        }

        /// <summary>
        /// 指针离开时还原背景色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnIconMouseLeave(object sender, EventArgs e)
        {
            var control = sender as PictureBox;
            if (control == null)
            {
                return;
            }

            // Transparent is the designer's value, so leaving restores the original look.
            control.BackColor = Color.Transparent;
        }

        /// <summary>
        /// 指针悬浮时改变背景色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnIconMouseEnter(object sender, EventArgs e)
        {
            var control = sender as PictureBox;
            if (control == null)
            {
                return;
            }

            // Matches by control name, so pic_Close gets CloseStateBackMouseHover and the other
            // two the shared StateBackMouseHover, whose alpha of 33 lets the bar's colour show
            // through.
            control.BackColor = control.Name.Equals("pic_Close") ? CloseStateBackMouseHover : StateBackMouseHover;
        }

        private void InitControls()
        {
            // Tags "2", "1", "0" give Set, Min, Close, the same order InitializeComponent adds
            // them to p_State, which RefreshState reproduces.
            _allStateControls = p_State.Controls.OfType<PictureBox>().OrderByDescending(x => x.Tag).ToList();
            // Copied through ToArray so the two lists are independent.
            _displayStateControls = _allStateControls.ToArray().ToList();
            _closeBtnName = pic_Close.Name;
            _minStateBtnName = pic_Min.Name;
            _settingBtnName = pic_Set.Name;
            _iconPictureBox = pic_Icon;
        }

        private void OnSetClick(object sender, EventArgs e)
        {
            OnSetClickEvent();
        }

        private void OnMinWindowClick(object sender, EventArgs e)
        {
            var form = FindParentForm(this);
            if (form != null)
            {
                form.WindowState = FormWindowState.Minimized;
            }
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            var form = FindParentForm(this);
            // Nothing happens if the control isn't inside a Form yet.
            form?.Close();
        }

        /// <summary>
        /// Walks up Parent links starting at the control itself and returns the first Form. A found
        /// form is cached and returned on later calls without walking again; a null result isn't
        /// cached, so a call made after the control is placed on a form still finds it.
        /// </summary>
        private Form FindParentForm(Control control)
        {
            if (_parentForm != null)
            {
                return _parentForm;
            }
            var form = control as Form;
            if (form != null)
            {
                return _parentForm = form;
            }
            if (control.Parent != null)
            {
                return FindParentForm(control.Parent);
            }

            return null;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Keeps the panel at three button widths and every box square to the new height, e.g.
            // Height 32 gives 32-wide boxes and a 96-wide panel.
            InitSize();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);

            // Copies the control's font to the title, replacing any font set through TitleFont.
            lbl_Title.Font = Font;
        }

        protected virtual void OnSetClickEvent()
        {
            SetClickEvent?.Invoke();
        }

        /// <summary>
        /// Only edits the display list; the caller runs RefreshState to apply it. Showing a button
        /// already shown or hiding one already hidden leaves the list unchanged, so no duplicates
        /// form.
        /// </summary>
        private void SetStateBtn(bool isShow, string btnName)
        {
            if (isShow)
            {
                if (!_displayStateControls.Any(x => x.Name.Equals(btnName)))
                {
                    _displayStateControls.Add(_allStateControls.Find(x => x.Name.Equals(btnName)));
                }
            }
            else
            {
                if (_displayStateControls.Any(x => x.Name.Equals(btnName)))
                {
                    _displayStateControls.Remove(_displayStateControls.Find(x => x.Name.Equals(btnName)));
                }
            }
        }

        /// <summary>
        /// Rebuilds p_State in Tag-descending order, so any mix of shown buttons keeps the
        /// designer's relative order; hiding Min leaves Set then Close. The panel keeps its
        /// 3*Height width, so a hidden button leaves a gap at the panel's left, which still starts
        /// drags.
        /// </summary>
        private void RefreshState()
        {
            var resultControls = (from control in _displayStateControls orderby control.Tag descending select control).Select(x => (Control)x).ToArray();
            p_State.Controls.Clear();
            p_State.Controls.AddRange(resultControls);
        }

        private void InitSize()
        {
            p_State.Width = 3 * Height;
            pic_Icon.Width = Height;
            pic_Close.Width = Height;
            pic_Min.Width = Height;
            pic_Set.Width = Height;
        }

        /// <summary>
        /// Renders the image into a new bitmap the size of the box with a margin of padding pixels
        /// on every side, e.g. a 32x32 box with padding 4 gets the source scaled to 24x24 and drawn
        /// at (4,4). Because the bitmap matches the box, the Stretch layout doesn't rescale it
        /// until the box resizes.
        /// </summary>
        private void SetIconImage(PictureBox pictureBox, Image iconImage, int padding)
        {
            if (iconImage == null)
            {
                pictureBox.BackgroundImage = null;
                return;
            }
            var width = pictureBox.Width;
            var height = pictureBox.Height;

            Image img = new Bitmap(width, height);
            var bm = ResizeImage(iconImage, width - 2 * padding, height - 2 * padding);
            var grood2 = Graphics.FromImage(img);
            var rect2 = new Rectangle(0, 0, width, height);
            grood2.FillRectangle(Brushes.Transparent, rect2);
            grood2.DrawRectangle(Pens.Transparent, rect2);
            grood2.DrawImage(bm, padding, padding, bm.Width, bm.Height);
            grood2.Dispose();

            pictureBox.BackgroundImage = img;
        }

        /// <summary>
        /// Scales the whole source into exactly newW by newH with bicubic interpolation, without
        /// keeping aspect ratio; returns null if creating or drawing the bitmap fails, such as for
        /// a zero or negative size.
        /// </summary>
        private Image ResizeImage(Image bmp, int newW, int newH)
        {
            try
            {
                var b = new Bitmap(newW, newH);
                var g = Graphics.FromImage(b);
                // 插值算法的质量
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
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
        /// Hands the drag to the form: GetMethod finds a public method named MoveLocation, and
        /// Invoke with no arguments needs it to take none. A form without such a method gets no
        /// drag and no error, while several overloads with that name make GetMethod throw.
        /// </summary>
        private void OnHeadMouseDown(object sender, MouseEventArgs e)
        {
            if (!CanDrag)
            {
                return;
            }
            var form = FindParentForm(this);
            if (form == null)
            {
                return;
            }

            var methodInfo = form.GetType().GetMethod("MoveLocation");

            methodInfo?.Invoke(form, null);
        }

        /// <summary>
        /// Releases the designer's component container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Tags set here drive every reordering: state buttons Close "0", Min "1", Set "2", and
        /// top-level children pic_Icon "1", lbl_Title "2", p_State "3". The designer's widths are
        /// replaced by InitSize in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FormHead));
            pic_Icon = new PictureBox();
            lbl_Title = new Label();
            p_State = new Panel();
            pic_Set = new PictureBox();
            pic_Min = new PictureBox();
            pic_Close = new PictureBox();
            ((ISupportInitialize)pic_Icon).BeginInit();
            p_State.SuspendLayout();
            ((ISupportInitialize)pic_Set).BeginInit();
            ((ISupportInitialize)pic_Min).BeginInit();
            ((ISupportInitialize)pic_Close).BeginInit();
            SuspendLayout();
            // 
            // pic_Icon
            // 
            pic_Icon.BackColor = Color.Transparent;
            pic_Icon.BackgroundImage = (Image)resources.GetObject("pic_Icon.BackgroundImage");
            pic_Icon.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Icon.Dock = DockStyle.Left;
            pic_Icon.Location = new Point(0, 0);
            pic_Icon.Name = "pic_Icon";
            pic_Icon.Size = new Size(32, 32);
            pic_Icon.TabIndex = 0;
            pic_Icon.TabStop = false;
            pic_Icon.Tag = "1";
            // 
            // lbl_Title
            // 
            lbl_Title.BackColor = Color.Transparent;
            lbl_Title.Dock = DockStyle.Fill;
            lbl_Title.Location = new Point(32, 0);
            lbl_Title.Name = "lbl_Title";
            lbl_Title.Size = new Size(268, 32);
            lbl_Title.TabIndex = 1;
            lbl_Title.Tag = "2";
            lbl_Title.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // p_State
            // 
            p_State.BackColor = Color.Transparent;
            p_State.Controls.Add(pic_Set);
            p_State.Controls.Add(pic_Min);
            p_State.Controls.Add(pic_Close);
            p_State.Dock = DockStyle.Right;
            p_State.Location = new Point(118, 0);
            p_State.Name = "p_State";
            p_State.Size = new Size(182, 32);
            p_State.TabIndex = 4;
            p_State.Tag = "3";
            // 
            // pic_Set
            // 
            pic_Set.BackColor = Color.Transparent;
            pic_Set.BackgroundImage = (Image)resources.GetObject("pic_Set.BackgroundImage");
            pic_Set.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Set.Dock = DockStyle.Right;
            pic_Set.Location = new Point(11, 0);
            pic_Set.Name = "pic_Set";
            pic_Set.Size = new Size(59, 32);
            pic_Set.TabIndex = 2;
            pic_Set.TabStop = false;
            pic_Set.Tag = "2";
            // 
            // pic_Min
            // 
            pic_Min.BackColor = Color.Transparent;
            pic_Min.BackgroundImage = (Image)resources.GetObject("pic_Min.BackgroundImage");
            pic_Min.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Min.Dock = DockStyle.Right;
            pic_Min.Location = new Point(70, 0);
            pic_Min.Name = "pic_Min";
            pic_Min.Size = new Size(53, 32);
            pic_Min.TabIndex = 1;
            pic_Min.TabStop = false;
            pic_Min.Tag = "1";
            // 
            // pic_Close
            // 
            pic_Close.BackColor = Color.Transparent;
            pic_Close.BackgroundImage = (Image)resources.GetObject("pic_Close.BackgroundImage");
            pic_Close.BackgroundImageLayout = ImageLayout.Stretch;
            pic_Close.Dock = DockStyle.Right;
            pic_Close.Location = new Point(123, 0);
            pic_Close.Name = "pic_Close";
            pic_Close.Size = new Size(59, 32);
            pic_Close.TabIndex = 0;
            pic_Close.TabStop = false;
            pic_Close.Tag = "0";
            // 
            // FormHead
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ScrollBar;
            Controls.Add(p_State);
            Controls.Add(lbl_Title);
            Controls.Add(pic_Icon);
            Name = "FormHead";
            Size = new Size(300, 32);
            ((ISupportInitialize)pic_Icon).EndInit();
            p_State.ResumeLayout(false);
            ((ISupportInitialize)pic_Set).EndInit();
            ((ISupportInitialize)pic_Min).EndInit();
            ((ISupportInitialize)pic_Close).EndInit();
            ResumeLayout(false);
        }
    }
}
