/*
 * A picture box filling the control that switches between two images on each click and raises
 * StateChange after the switch. State true shows DefaultImage and false shows StateImage; the Load
 * handler applies the same mapping once, so an image is shown before the first click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cash.Forms.UserControls
{
    /// <summary>
    /// 状态按钮
    /// </summary>
    public class StateButton : UserControl
    {
        /// <summary>
        /// Starts false, so StateImage is shown until State is set or the control is clicked.
        /// </summary>
        private bool state = false;
        private Image defaultImage;                 //默认状态img  
        private Image stateImage;                   //另一种状态img  

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox picBox;

        /// <summary>
        /// Carries no arguments; handlers read State to learn the new value.
        /// </summary>
        public delegate void stateChange();

        public event stateChange StateChange;


        public StateButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 默认的Image  
        /// </summary>
        public Image DefaultImage
        {
            // Only stored; the picture box updates when State is next set or the Load handler
            // runs.
            set
            {
                defaultImage = value;
            }
            get
            {
                return defaultImage;
            }
        }

        public Image StateImage
        {
            set
            {
                stateImage = value;
            }
            get
            {
                return stateImage;
            }
        }

        public bool State
        {
            set
            {
                state = value;
                // true maps to DefaultImage, false to StateImage, the same mapping the Load
                // handler uses.
                if (state) picBox.Image = DefaultImage;
                else picBox.Image = StateImage;
            }
            get
            {
                return state;
            }
        }

        private void StateButton_Load(object sender, EventArgs e)
        {
            if (State) picBox.Image = DefaultImage;
            else picBox.Image = StateImage;
        }

        private void picBox_Click(object sender, EventArgs e)
        {
            // Flipped before the event is raised, so handlers already see the new State.
            State = !State;
            if (StateChange != null) StateChange();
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
            this.picBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            this.SuspendLayout();
            // 
            // picBox
            // 
            this.picBox.BackColor = System.Drawing.Color.Transparent;
            this.picBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBox.Location = new System.Drawing.Point(0, 0);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(63, 33);
            this.picBox.TabIndex = 0;
            this.picBox.TabStop = false;
            this.picBox.Click += new System.EventHandler(this.picBox_Click);
            // 
            // StateButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picBox);
            this.Name = "StateButton";
            this.Size = new System.Drawing.Size(63, 33);
            this.Load += new System.EventHandler(this.StateButton_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
