/*
 * Builds a borderless dialog: four one-pixel silver labels draw the frame, a Head GripPanel on top
 * holds the minimize, maximize and close picture boxes, and a Body GripPanel fills the rest for
 * content. The constructor creates the controls first, then links both panels back to this form
 * and centers it on its parent without a taskbar entry. Callers size the dialog through Size and
 * hide buttons through the ControlBox_ properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObvaNex
{
    public class Form_Dialog : Form
    {
        private Label Border_Foot;
        private Label Border_Head;
        private Label Border_Left;
        private Label Border_Riht;
        /// <summary>
        /// Docked to fill the space left inside the border labels and Head, so dialog content added
        /// here never covers the frame or title strip.
        /// </summary>
        public System.Form.GripPanel Body;
        /// <summary>
        /// Title strip docked to the top; Size adds its height to the requested height.
        /// </summary>
        public System.Form.GripPanel Head;
        private PictureBox pictureBox_Max;
        private PictureBox pictureBox_Min;
        private PictureBox pictureBox_Qut;
        private Panel panel1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>  
        /// 构造函数  
        /// </summary>  
        public Form_Dialog()
        {
            // Must run first, since Body and Head are created here and are null until then.
            InitializeComponent();

            //引用 GripPanel 的兄弟窗体  
            this.Body.Form_Parasitifer = this;
            this.Head.Form_Parasitifer = this;

            //设置 无边框 模态对话框 窗体效果  
            this.StartPosition = FormStartPosition.CenterParent;
            // FormBorderStyle.None in InitializeComponent removes the system caption, so these
            // picture boxes are the only window buttons.
            this.ShowInTaskbar = false;
        }

        /// <summary>  
        /// 设置窗体的大小  
        /// </summary>  
        /// <param name="args_Width"></param>  
        /// <param name="args_Height"></param>  
        public void Size(int args_Width, int args_Height)
        {
            // The height argument covers only the area below Head, so Head's height is added:
            // Size(400, 200) with Head at 37 pixels gives a form 237 high, while the width is used
            // as given.
            this.Height = args_Height + this.Head.Height;
            this.Width = args_Width;
        }

        /// <summary>  
        /// 最大化按钮  
        /// </summary>  
        public bool ControlBox_Max
        {
            get
            {
                return this.pictureBox_Max.Visible;
            }
            set
            {
                // Hiding a box leaves its slot empty, because each box sits at a fixed location in
                // panel1 and the others do not move over.
                this.pictureBox_Max.Visible = value;
            }
        }

        /// <summary>  
        /// 最小化按钮  
        /// </summary>  
        public bool ControlBox_Min
        {
            get
            {
                return this.pictureBox_Min.Visible;
            }
            set
            {
                this.pictureBox_Min.Visible = value;
            }
        }

        /// <summary>  
        /// 关闭按钮  
        /// </summary>  
        public bool ControlBox_Qut
        {
            get
            {
                return this.pictureBox_Qut.Visible;
            }
            set
            {
                this.pictureBox_Qut.Visible = value;
            }
        }

        /// <summary>  
        /// 最小化窗体  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>  
        private void pictureBox_Min_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>  
        /// 改变窗体状态  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>  
        private void pictureBox_Max_Click(object sender, EventArgs e)
        {
            //正常状态下将窗体最大化  
            //其余状态下都还原窗体  
            if (this.WindowState == FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                // Any state other than Normal, including Minimized, is restored to Normal, so the
                // button toggles between Normal and Maximized.
                this.WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>  
        /// 关闭窗体  
        /// </summary>  
        /// <param name="sender"></param>  
        /// <param name="e"></param>  
        private void pictureBox_Qut_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>  
        /// 清理所有正在使用的资源。  
        /// </summary>  
        /// <param name="disposing"></param>  
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码  
        /// <summary>  
        /// 设计器支持所需的方法 - 不要  
        /// 使用代码编辑器修改此方法的内容。  
        /// Form_Dialog 窗体界面设计  
        /// </summary>  
        private void InitializeComponent()
        {
            this.Border_Foot = new System.Windows.Forms.Label();
            this.Border_Head = new System.Windows.Forms.Label();
            this.Border_Left = new System.Windows.Forms.Label();
            this.Border_Riht = new System.Windows.Forms.Label();
            this.Body = new System.Form.GripPanel();
            this.Head = new System.Form.GripPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox_Min = new System.Windows.Forms.PictureBox();
            this.pictureBox_Max = new System.Windows.Forms.PictureBox();
            this.pictureBox_Qut = new System.Windows.Forms.PictureBox();
            this.Head.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Qut)).BeginInit();
            this.SuspendLayout();
            // 
            // Border_Foot
            // 
            this.Border_Foot.BackColor = System.Drawing.Color.Silver;
            this.Border_Foot.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Border_Foot.Location = new System.Drawing.Point(0, 292);
            this.Border_Foot.Name = "Border_Foot";
            this.Border_Foot.Size = new System.Drawing.Size(485, 1);
            this.Border_Foot.TabIndex = 15;
            this.Border_Foot.Text = "label6";
            // 
            // Border_Head
            // 
            this.Border_Head.BackColor = System.Drawing.Color.Silver;
            this.Border_Head.Dock = System.Windows.Forms.DockStyle.Top;
            this.Border_Head.Location = new System.Drawing.Point(0, 0);
            this.Border_Head.Name = "Border_Head";
            this.Border_Head.Size = new System.Drawing.Size(485, 1);
            this.Border_Head.TabIndex = 18;
            this.Border_Head.Text = "label6";
            // 
            // Border_Left
            // 
            this.Border_Left.BackColor = System.Drawing.Color.Silver;
            this.Border_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.Border_Left.Location = new System.Drawing.Point(0, 1);
            this.Border_Left.Name = "Border_Left";
            this.Border_Left.Size = new System.Drawing.Size(1, 291);
            this.Border_Left.TabIndex = 19;
            this.Border_Left.Text = "label6";
            // 
            // Border_Riht
            // 
            this.Border_Riht.BackColor = System.Drawing.Color.Silver;
            this.Border_Riht.Dock = System.Windows.Forms.DockStyle.Right;
            this.Border_Riht.Location = new System.Drawing.Point(484, 1);
            this.Border_Riht.Name = "Border_Riht";
            this.Border_Riht.Size = new System.Drawing.Size(1, 291);
            this.Border_Riht.TabIndex = 20;
            // 
            // Body
            // 
            this.Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Body.Location = new System.Drawing.Point(1, 38);
            this.Body.Name = "Body";
            this.Body.Size = new System.Drawing.Size(483, 254);
            this.Body.TabIndex = 21;
            // 
            // Head
            // 
            this.Head.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Head.Controls.Add(this.panel1);
            this.Head.Corner_Height = 1;
            this.Head.Corner_Width = 1;
            this.Head.Dock = System.Windows.Forms.DockStyle.Top;
            this.Head.Location = new System.Drawing.Point(1, 1);
            this.Head.Name = "Head";
            this.Head.Size = new System.Drawing.Size(483, 37);
            this.Head.TabIndex = 22;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox_Min);
            this.panel1.Controls.Add(this.pictureBox_Max);
            this.panel1.Controls.Add(this.pictureBox_Qut);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(361, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(122, 37);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox_Min
            // 
            this.pictureBox_Min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Min.BackgroundImage = global::ObvaNex.Properties.Resources.icon_min;
            this.pictureBox_Min.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Min.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_Min.Location = new System.Drawing.Point(9, 7);
            this.pictureBox_Min.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.pictureBox_Min.Name = "pictureBox_Min";
            this.pictureBox_Min.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pictureBox_Min.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_Min.TabIndex = 13;
            this.pictureBox_Min.TabStop = false;
            this.pictureBox_Min.Click += new System.EventHandler(this.pictureBox_Min_Click);
            // 
            // pictureBox_Max
            // 
            this.pictureBox_Max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Max.BackgroundImage = global::ObvaNex.Properties.Resources.icon_max;
            this.pictureBox_Max.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Max.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_Max.Location = new System.Drawing.Point(47, 7);
            this.pictureBox_Max.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.pictureBox_Max.Name = "pictureBox_Max";
            this.pictureBox_Max.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pictureBox_Max.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_Max.TabIndex = 13;
            this.pictureBox_Max.TabStop = false;
            this.pictureBox_Max.Click += new System.EventHandler(this.pictureBox_Max_Click);
            // 
            // pictureBox_Qut
            // 
            this.pictureBox_Qut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Qut.BackgroundImage = global::ObvaNex.Properties.Resources.icon_close;
            this.pictureBox_Qut.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_Qut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_Qut.Location = new System.Drawing.Point(85, 7);
            this.pictureBox_Qut.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.pictureBox_Qut.Name = "pictureBox_Qut";
            this.pictureBox_Qut.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.pictureBox_Qut.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_Qut.TabIndex = 13;
            this.pictureBox_Qut.TabStop = false;
            this.pictureBox_Qut.Click += new System.EventHandler(this.pictureBox_Qut_Click);
            // 
            // Form_Dialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(485, 293);
            this.ControlBox = false;
            this.Controls.Add(this.Body);
            this.Controls.Add(this.Head);
            this.Controls.Add(this.Border_Riht);
            this.Controls.Add(this.Border_Left);
            this.Controls.Add(this.Border_Head);
            this.Controls.Add(this.Border_Foot);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_Dialog";
            this.Text = "Form_Dialog";
            this.Head.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Qut)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion  
    }
}
