namespace MsgMgr
{
    partial class frmUserList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAdd = new MsgMgr.UCAddButton();
            this.pnlUser = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(12, 9);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pnlUser
            // 
            this.pnlUser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUser.AutoScroll = true;
            this.pnlUser.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pnlUser.Location = new System.Drawing.Point(0, 36);
            this.pnlUser.Name = "pnlUser";
            this.pnlUser.Size = new System.Drawing.Size(310, 526);
            this.pnlUser.TabIndex = 1;
            this.pnlUser.WrapContents = false;
            // 
            // frmUserList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(310, 562);
            this.Controls.Add(this.pnlUser);
            this.Controls.Add(this.btnAdd);
            this.Name = "frmUserList";
            this.Text = "好友列表";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUserList_FormClosing);
            this.Load += new System.EventHandler(this.frmUserList_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private UCAddButton btnAdd;
        private System.Windows.Forms.FlowLayoutPanel pnlUser;
    }
}
