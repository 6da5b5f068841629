/*
 * Puts a title bar with an icon, a title label and minimize, maximize and close buttons on top of
 * a form, and lets the bar move and control the form that contains it. A left press on the bar,
 * icon or label records the press point, each mouse move shifts the parent form by the cursor's
 * offset from that point, and mouse up ends the drag. Load subscribes to the parent form's
 * SizeChanged, so dragging is turned off while the form is maximized. Each built-in button first
 * raises a cancelable event, and AddButton appends extra buttons whose images are kept in parallel
 * lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace com.ixbenex.controls {
    /// <summary>
    /// 标题条控件类
    /// </summary>
    public partial class TitleBar : UserControl {
        /// <summary>
        /// 构造函数
        /// </summary>
        public TitleBar() {
            // Must run first, because the properties and handlers below use the pIcon, lTitle and
            // button fields it creates.
            InitializeComponent();

            // Top docking stretches the bar across the top edge of its container, whatever size
            // the designer gave it.
            this.Dock = DockStyle.Top;
        }

        #region Private Fields

        #region Dragging Ctrl
        /// <summary>
        /// 窗体拖动标记
        /// </summary>
        private bool dragging = false;
        /// <summary>
        /// 拖动时鼠标最后位置X坐标
        /// </summary>
        private int sx = 0;
        /// <summary>
        /// 拖动时鼠标最后位置Y坐标
        /// </summary>
        private int sy = 0;
        #endregion

        /// <summary>
        /// 可移动标志
        /// </summary>
        private Boolean dragable = true;

        /// <summary>
        /// 窗口所有按钮列表
        /// </summary>
        private List<Button> lstButtons = new List<Button>();
        /// <summary>
        /// 窗口所有按钮默认的背景图片列表
        /// </summary>
        private List<Image> lstNormalPics = new List<Image>();
        /// <summary>
        /// 窗口所有按钮鼠标指向时的背景图片列表
        /// </summary>
        private List<Image> lstHoverPics = new List<Image>();

        #endregion

        #region Properties

        /// <summary>
        /// 标题条是否可移动
        /// </summary>
        public bool Dragable
        {
            // ParentForm_SizeChanged also writes this field, so a value set here is overwritten
            // the next time the parent form changes size.
            get { return dragable; }
            set { dragable = value; }
        }

        /// <summary>
        /// 是否显示关闭按钮
        /// </summary>
        public bool ShowCloseButton
        {
            // Hidden docked controls take no space, so the other right-docked buttons close up the
            // gap.
            get { return bClose.Visible; }
            set { bClose.Visible = value; }
        }

        /// <summary>
        /// 是否显示最小化按钮
        /// </summary>
        public bool ShowMinButton
        {
            get { return bMin.Visible; }
            set { bMin.Visible = value; }
        }

        /// <summary>
        /// 是否显示最大化按钮
        /// </summary>
        public bool ShowMaxButton
        {
            get { return bMax.Visible; }
            set { bMax.Visible = value; }
        }

        /// <summary>
        /// 是否显示图标
        /// </summary>
        public bool ShowIcon
        {
            get { return pIcon.Visible; }
            set { pIcon.Visible = value; }
        }

        /// <summary>
        /// 标题文字
        /// </summary>
        public string Title
        {
            get { return this.lTitle.Text; }
            set { this.lTitle.Text = value; }
        }

        #endregion

        /// <summary>
        /// 添加窗口上的自定义按钮
        /// </summary>
        /// <param name="normalPic">默认背景图片</param>
        /// <param name="hoverPic">鼠标位于上面时的背景图片</param>
        /// <param name="text">按钮文字说明</param>
        /// <param name="onClick">click event handler</param>
        public void AddButton(Image normalPic, Image hoverPic, String text, EventHandler onClick) {
            // Inside this namespace, Button resolves to com.ixbenex.controls.Button, so the new
            // button starts with the Constance palette and is then restyled below.
            Button btn = new Button();
            // All three lists grow together, so one index finds a button and its two images; the
            // hover handlers depend on this.
            lstButtons.Add(btn);
            lstNormalPics.Add(normalPic);
            lstHoverPics.Add(hoverPic);
            btn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatAppearance.MouseOverBackColor = Color.FromArgb(74, 74, 74);
            btn.FlatAppearance.MouseDownBackColor = Color.FromArgb(74, 74, 74);
            btn.FlatStyle = FlatStyle.Flat;
            // Each new button sits 30 pixels further left than the one before, measured from
            // bMin's position at the time of the call: with bMin at X 341, the first button lands
            // at 311 and the second at 281.
            btn.Location = new Point(this.bMin.Location.X - lstButtons.Count * 30, 0);
            btn.Margin = new System.Windows.Forms.Padding(0);
            btn.Size = new Size(30, 29);
            btn.UseVisualStyleBackColor = true;
            // Binding onClick.Invoke throws at this line when onClick is null, so a handler must
            // be passed.
            btn.Click += onClick.Invoke;
            btn.MouseEnter += button_MouseEnter;
            btn.MouseLeave += button_MouseLeave;

            // The text is drawn over the stretched background image.
            btn.Text = text;
            btn.BackgroundImage = normalPic;
            btn.BackgroundImageLayout = ImageLayout.Stretch;
            btn.BackColor = Color.Transparent;
            btn.TabStop = false;

            // The button is not docked; its Top and Right anchors keep it at the same distance
            // from the bar's right edge when the bar resizes.
            this.Controls.Add(btn);
        }

        private void button_MouseLeave(object sender, EventArgs e) {
            Button btn = sender as Button;
            // Only buttons made by AddButton get this handler, so the index always points to a
            // matching entry in the image lists.
            int index = lstButtons.IndexOf(btn);
            btn.BackgroundImage = lstNormalPics[index];
        }

        private void button_MouseEnter(object sender, EventArgs e) {
            Button btn = sender as Button;
            int index = lstButtons.IndexOf(btn);
            btn.BackgroundImage = lstHoverPics[index];
        }

        /// <summary>
        /// 拖动条左键按下时开始移动窗体
        /// </summary>
        private void TitleBar_MouseDown(object sender, MouseEventArgs e) {
            // Clicks == 1 keeps the second press of a double-click from starting a drag; a
            // double-click on the bar itself goes to bMax_Click.
            if (dragable) {
                if (e.Button == MouseButtons.Left && e.Clicks == 1) {
                    this.dragging = true;//记录开始移动鼠标当前位置
                    // The coordinates are relative to whichever control was pressed, and later
                    // moves come from that same control, so the offsets stay in one frame.
                    sx = e.X;
                    sy = e.Y;
                }
            }
        }

        /// <summary>
        /// 拖动条鼠标抬起时停止移动窗体
        /// </summary>
        private void TitleBar_MouseUp(object sender, MouseEventArgs e) {
            // Any mouse release ends the drag, whatever the Dragable setting.
            dragging = false;
        }

        /// <summary>
        /// 拖动条鼠标移动时移动窗体
        /// </summary>
        private void TitleBar_MouseMove(object sender, MouseEventArgs e) {
            // A bar that is not on a form has nothing to move.
            if (this.ParentForm == null) {
                return;
            }
            if (dragable) {
                if (dragging) {
                    // The form moves along with the bar, so the press point returns under the
                    // cursor after each move. For a press at (100,10) and a move to (105,8), the
                    // form moves 5 right and 2 up, and sx and sy need no update.
                    int deltax = e.X - sx;
                    int deltay = e.Y - sy;
                    this.ParentForm.Left += deltax;
                    this.ParentForm.Top += deltay;
                }
            }
        }

        private void ParentForm_SizeChanged(object sender, EventArgs e) {
            if (this.ParentForm == null) return;
            // Each resize resets dragable, whatever value the Dragable property set earlier.
            if (this.ParentForm.WindowState == FormWindowState.Maximized)
                this.dragable = false;
            else
                this.dragable = true;
        }

        private void TitleBar_Load(object sender, EventArgs e) {
            if (this.ParentForm != null) {
                // The parent form can be reached here, so the subscription is made on Load rather
                // than in the constructor.
                this.ParentForm.SizeChanged += this.ParentForm_SizeChanged;
            }
        }

        /// <summary>
        /// 最大化还原按钮事件，根据窗体状态进行最大和还原窗体
        /// </summary>
        /// 
        public event CancelEventHandler ClickMax;
        /// <summary>
        /// Also handles a double-click on the bar. A ClickMax subscriber that sets Cancel stops the
        /// state change.
        /// </summary>
        private void bMax_Click(object sender, EventArgs e) {
            if (this.ParentForm == null) return;
            if (ClickMax != null) {
                CancelEventArgs cea = new CancelEventArgs();
                ClickMax(this, cea);
                if (cea.Cancel) { return; }
            }
            // Any state other than Normal, including Minimized, is restored to Normal.
            if (this.ParentForm.WindowState == FormWindowState.Normal)
                this.ParentForm.WindowState = FormWindowState.Maximized;
            else
                this.ParentForm.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// 最小化按钮事件
        /// </summary>
        public event CancelEventHandler ClickMin;
        /// <summary>
        /// Minimizes the form unless a ClickMin subscriber sets Cancel.
        /// </summary>
        private void bMin_Click(object sender, EventArgs e) {
            if (this.ParentForm == null) return;
            if (ClickMin != null) {
                CancelEventArgs cea = new CancelEventArgs();
                ClickMin(this, cea);
                if (cea.Cancel) { return; }
            }
            this.ParentForm.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// 关闭按钮事件
        /// </summary>
        public event CancelEventHandler ClickClose;
        private void bClose_Click(object sender, EventArgs e) {
            if (this.ParentForm == null) return;
            if (ClickClose != null) {
                CancelEventArgs cea = new CancelEventArgs();
                ClickClose(this, cea);
                if (cea.Cancel) { return; }
            }
            // Runs only when no ClickClose subscriber set Cancel; the form's own closing events
            // can still stop the close.
            this.ParentForm.Close();
        }

        #region 自定义按钮动作
        /// <summary>
        /// 最小化悬浮事件处理
        /// </summary>
        private void bMin_MouseEnter(object sender, EventArgs e) {
            (sender as ControlButton).BackgroundImage = ResPics.ctrl_min_over;
        }
        /// <summary>
        /// Puts back the normal minimize image when the cursor leaves the button.
        /// </summary>
        private void bMin_MouseLeave(object sender, EventArgs e) {
            (sender as ControlButton).BackgroundImage = ResPics.ctrl_min;
        }

        /// <summary>
        /// 关闭鼠标悬浮事件处理
        /// </summary>
        private void bClose_MouseEnter(object sender, EventArgs e) {
            (sender as ControlButton).BackgroundImage = ResPics.close_hover;
            (sender as ControlButton).BackColor = Color.FromArgb(0x7f, 0xd5, 0x24, 0x2f);
        }
        /// <summary>
        /// Close is the only built-in button whose hover also tints BackColor, so leaving must
        /// reset it to Transparent.
        /// </summary>
        private void bClose_MouseLeave(object sender, EventArgs e) {
            (sender as ControlButton).BackgroundImage = ResPics.ctrl_close;
            (sender as ControlButton).BackColor = Color.Transparent;
        }

        /// <summary>
        /// 最大化鼠标悬浮事件处理
        /// </summary>
        private void bMax_MouseLeave(object sender, EventArgs e) {
            (sender as ControlButton).BackgroundImage = ResPics.ctrl_max;
            (sender as ControlButton).BackColor = Color.Transparent;
        }
        /// <summary>
        /// Sets BackColor to Transparent on both enter and leave, so only the image changes.
        /// </summary>
        private void bMax_MouseEnter(object sender, EventArgs e) {
            (sender as ControlButton).BackgroundImage = ResPics.ctrl_max_over;
            (sender as ControlButton).BackColor = Color.Transparent;
        }
        #endregion
    }
}
