using MsgMgr;
namespace MsgMgr
{
    partial class UCUser
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCUser));
            this.lblName = new CommonCtrls.BaseCtrls.BCLabel();
            this.ucUserImage1 = new UCUserImage();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Location = new System.Drawing.Point(50, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(47, 12);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "lblName";
            this.lblName.Click += new System.EventHandler(this.UCUser_Click);
            this.lblName.DoubleClick += new System.EventHandler(this.UCUser_DoubleClick);
            this.lblName.MouseEnter += new System.EventHandler(this.UCUser_MouseEnter);
            this.lblName.MouseLeave += new System.EventHandler(this.UCUser_MouseLeave);
            // 
            // ucUserImage1
            // 
            this.ucUserImage1.BackColor = System.Drawing.Color.Transparent;
            this.ucUserImage1.Image = ((System.Drawing.Image)(resources.GetObject("ucUserImage1.Image")));
            this.ucUserImage1.Location = new System.Drawing.Point(12, 11);
            this.ucUserImage1.Name = "ucUserImage1";
            this.ucUserImage1.Size = new System.Drawing.Size(32, 32);
            this.ucUserImage1.TabIndex = 0;
            this.ucUserImage1.Click += new System.EventHandler(this.UCUser_Click);
            this.ucUserImage1.DoubleClick += new System.EventHandler(this.UCUser_DoubleClick);
            this.ucUserImage1.MouseEnter += new System.EventHandler(this.UCUser_MouseEnter);
            this.ucUserImage1.MouseLeave += new System.EventHandler(this.UCUser_MouseLeave);
            // 
            // UCUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.ucUserImage1);
            this.Name = "UCUser";
            this.Size = new System.Drawing.Size(250, 54);
            this.Load += new System.EventHandler(this.UCUser_Load);
            this.Click += new System.EventHandler(this.UCUser_Click);
            this.DoubleClick += new System.EventHandler(this.UCUser_DoubleClick);
            this.MouseEnter += new System.EventHandler(this.UCUser_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.UCUser_MouseLeave);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UCUserImage ucUserImage1;
        private CommonCtrls.BaseCtrls.BCLabel lblName;


    }
}
