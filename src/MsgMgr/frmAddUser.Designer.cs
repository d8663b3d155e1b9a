namespace MsgMgr
{
    partial class frmAddUser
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
            this.bcPanel1 = new CommonCtrls.BaseCtrls.BCPanel();
            this.btnCancle = new CommonCtrls.BaseCtrls.BCButton();
            this.btnConfirm = new CommonCtrls.BaseCtrls.BCButton();
            this.bcGroupBox1 = new CommonCtrls.BaseCtrls.BCGroupBox();
            this.bcLabel2 = new CommonCtrls.BaseCtrls.BCLabel();
            this.btnSearch = new CommonCtrls.BaseCtrls.BCButton();
            this.bcLabel1 = new CommonCtrls.BaseCtrls.BCLabel();
            this.tbFilter = new CommonCtrls.BaseCtrls.BCTextBox();
            this.tbUnitName = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel18 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcLabel17 = new CommonCtrls.BaseCtrls.BCLabel();
            this.tbYingYeZhiZhao = new CommonCtrls.BaseCtrls.BCTextBox();
            this.tbOrgNum = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel20 = new CommonCtrls.BaseCtrls.BCLabel();
            this.tbGongAnJiGuan = new CommonCtrls.BaseCtrls.BCTextBox();
            this.bcLabel19 = new CommonCtrls.BaseCtrls.BCLabel();
            this.bcPanel1.BeginInit();
            this.bcPanel1.SuspendLayout();
            this.bcGroupBox1.BeginInit();
            this.bcGroupBox1.SuspendLayout();
            this.tbUnitName.Properties.BeginInit();
            this.tbYingYeZhiZhao.Properties.BeginInit();
            this.tbOrgNum.Properties.BeginInit();
            this.tbGongAnJiGuan.Properties.BeginInit();
            this.tbFilter.Properties.BeginInit();
            this.SuspendLayout();
            // 
            // bcPanel1
            // 
            this.bcPanel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.bcPanel1.Controls.Add(this.btnCancle);
            this.bcPanel1.Controls.Add(this.btnConfirm);
            this.bcPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bcPanel1.Location = new System.Drawing.Point(0, 184);
            this.bcPanel1.Name = "bcPanel1";
            this.bcPanel1.Size = new System.Drawing.Size(484, 42);
            this.bcPanel1.TabIndex = 1;
            // 
            // btnCancle
            // 
            this.btnCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancle.Location = new System.Drawing.Point(256, 10);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(75, 23);
            this.btnCancle.TabIndex = 5;
            this.btnCancle.Text = "取消(&C)";
            this.btnCancle.UseVisualStyleBackColor = false;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(129, 10);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 23);
            this.btnConfirm.TabIndex = 4;
            this.btnConfirm.Text = "添加(&A)";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // bcGroupBox1
            // 
            this.bcGroupBox1.Caption = "添加好友";
            this.bcGroupBox1.Controls.Add(this.tbGongAnJiGuan);
            this.bcGroupBox1.Controls.Add(this.bcLabel20);
            this.bcGroupBox1.Controls.Add(this.tbOrgNum);
            this.bcGroupBox1.Controls.Add(this.bcLabel18);
            this.bcGroupBox1.Controls.Add(this.tbYingYeZhiZhao);
            this.bcGroupBox1.Controls.Add(this.bcLabel17);
            this.bcGroupBox1.Controls.Add(this.tbUnitName);
            this.bcGroupBox1.Controls.Add(this.bcLabel19);
            this.bcGroupBox1.Controls.Add(this.bcLabel2);
            this.bcGroupBox1.Controls.Add(this.btnSearch);
            this.bcGroupBox1.Controls.Add(this.bcLabel1);
            this.bcGroupBox1.Controls.Add(this.tbFilter);
            this.bcGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bcGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.bcGroupBox1.Name = "bcGroupBox1";
            this.bcGroupBox1.Size = new System.Drawing.Size(484, 184);
            this.bcGroupBox1.TabIndex = 3;
            this.bcGroupBox1.Text = "添加好友";
            // 
            // bcLabel2
            // 
            this.bcLabel2.AutoSize = true;
            this.bcLabel2.ForeColor = System.Drawing.Color.Blue;
            this.bcLabel2.Location = new System.Drawing.Point(112, 50);
            this.bcLabel2.Name = "bcLabel2";
            this.bcLabel2.Size = new System.Drawing.Size(271, 14);
            this.bcLabel2.TabIndex = 7;
            this.bcLabel2.Text = "输入单位名称、营业执照、组织机构代码任意一个";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(397, 25);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Text = "查询(&Q)";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // bcLabel1
            // 
            this.bcLabel1.AutoSize = true;
            this.bcLabel1.Location = new System.Drawing.Point(31, 29);
            this.bcLabel1.Name = "bcLabel1";
            this.bcLabel1.Size = new System.Drawing.Size(67, 14);
            this.bcLabel1.TabIndex = 5;
            this.bcLabel1.Text = "查询条件：";
            // 
            // tbFilter
            // 
            this.tbFilter.IsMustInput = true;
            this.tbFilter.Location = new System.Drawing.Point(104, 26);
            this.tbFilter.MustInputMsg = "条件";
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.PasswordChar = '\0';
            this.tbFilter.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(240)))), ((int)(((byte)(255)))));
            this.tbFilter.Properties.Appearance.Options.UseBackColor = true;
            this.tbFilter.Size = new System.Drawing.Size(287, 21);
            this.tbFilter.TabIndex = 4;
            this.tbFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbFilter_KeyDown);  
            // 
            // tbUnitName
            // 
            this.tbUnitName.IsMustInput = false;
            this.tbUnitName.Location = new System.Drawing.Point(103, 77);
            this.tbUnitName.MustInputMsg = "";
            this.tbUnitName.Name = "tbUnitName";
            this.tbUnitName.PasswordChar = '\0';
            this.tbUnitName.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tbUnitName.Properties.Appearance.Options.UseBackColor = true;
            this.tbUnitName.Properties.ReadOnly = true;
            this.tbUnitName.Size = new System.Drawing.Size(288, 21);
            this.tbUnitName.TabIndex = 214;
            // 
            // bcLabel18
            // 
            this.bcLabel18.AutoSize = true;
            this.bcLabel18.Location = new System.Drawing.Point(8, 128);
            this.bcLabel18.Name = "bcLabel18";
            this.bcLabel18.Size = new System.Drawing.Size(91, 14);
            this.bcLabel18.TabIndex = 217;
            this.bcLabel18.Text = "组织机构代码：";
            // 
            // bcLabel17
            // 
            this.bcLabel17.AutoSize = true;
            this.bcLabel17.Location = new System.Drawing.Point(8, 104);
            this.bcLabel17.Name = "bcLabel17";
            this.bcLabel17.Size = new System.Drawing.Size(91, 14);
            this.bcLabel17.TabIndex = 215;
            this.bcLabel17.Text = "单位营业执照：";
            // 
            // tbYingYeZhiZhao
            // 
            this.tbYingYeZhiZhao.IsMustInput = false;
            this.tbYingYeZhiZhao.Location = new System.Drawing.Point(103, 101);
            this.tbYingYeZhiZhao.MustInputMsg = "";
            this.tbYingYeZhiZhao.Name = "tbYingYeZhiZhao";
            this.tbYingYeZhiZhao.PasswordChar = '\0';
            this.tbYingYeZhiZhao.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tbYingYeZhiZhao.Properties.Appearance.Options.UseBackColor = true;
            this.tbYingYeZhiZhao.Properties.ReadOnly = true;
            this.tbYingYeZhiZhao.Size = new System.Drawing.Size(288, 21);
            this.tbYingYeZhiZhao.TabIndex = 216;
            // 
            // tbOrgNum
            // 
            this.tbOrgNum.IsMustInput = false;
            this.tbOrgNum.Location = new System.Drawing.Point(103, 125);
            this.tbOrgNum.MustInputMsg = "";
            this.tbOrgNum.Name = "tbOrgNum";
            this.tbOrgNum.PasswordChar = '\0';
            this.tbOrgNum.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tbOrgNum.Properties.Appearance.Options.UseBackColor = true;
            this.tbOrgNum.Properties.ReadOnly = true;
            this.tbOrgNum.Size = new System.Drawing.Size(288, 21);
            this.tbOrgNum.TabIndex = 218;
            // 
            // bcLabel20
            // 
            this.bcLabel20.AutoSize = true;
            this.bcLabel20.Location = new System.Drawing.Point(8, 152);
            this.bcLabel20.Name = "bcLabel20";
            this.bcLabel20.Size = new System.Drawing.Size(91, 14);
            this.bcLabel20.TabIndex = 219;
            this.bcLabel20.Text = "所属公安机关：";
            // 
            // tbGongAnJiGuan
            // 
            this.tbGongAnJiGuan.IsMustInput = false;
            this.tbGongAnJiGuan.Location = new System.Drawing.Point(103, 149);
            this.tbGongAnJiGuan.MustInputMsg = "";
            this.tbGongAnJiGuan.Name = "tbGongAnJiGuan";
            this.tbGongAnJiGuan.PasswordChar = '\0';
            this.tbGongAnJiGuan.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tbGongAnJiGuan.Properties.Appearance.Options.UseBackColor = true;
            this.tbGongAnJiGuan.Properties.ReadOnly = true;
            this.tbGongAnJiGuan.Size = new System.Drawing.Size(288, 21);
            this.tbGongAnJiGuan.TabIndex = 220;
            // 
            // bcLabel19
            // 
            this.bcLabel19.AutoSize = true;
            this.bcLabel19.Location = new System.Drawing.Point(32, 80);
            this.bcLabel19.Name = "bcLabel19";
            this.bcLabel19.Size = new System.Drawing.Size(67, 14);
            this.bcLabel19.TabIndex = 213;
            this.bcLabel19.Text = "单位名称：";
            // 
            // frmAddUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 226);
            this.Controls.Add(this.bcGroupBox1);
            this.Controls.Add(this.bcPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmAddUser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加好友";
            this.Load += new System.EventHandler(this.frmAddUser_Load);
            this.bcPanel1.EndInit();
            this.bcPanel1.ResumeLayout(false);
            this.bcGroupBox1.EndInit();
            this.bcGroupBox1.ResumeLayout(false);
            this.bcGroupBox1.PerformLayout();
            this.tbUnitName.Properties.EndInit();
            this.tbYingYeZhiZhao.Properties.EndInit();
            this.tbOrgNum.Properties.EndInit();
            this.tbGongAnJiGuan.Properties.EndInit();
            this.tbFilter.Properties.EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrls.BaseCtrls.BCPanel bcPanel1;
        private CommonCtrls.BaseCtrls.BCButton btnConfirm;
        private CommonCtrls.BaseCtrls.BCGroupBox bcGroupBox1;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel2;
        private CommonCtrls.BaseCtrls.BCButton btnSearch;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel1;
        private CommonCtrls.BaseCtrls.BCTextBox tbFilter;
        private CommonCtrls.BaseCtrls.BCButton btnCancle;
        private CommonCtrls.BaseCtrls.BCTextBox tbGongAnJiGuan;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel20;
        private CommonCtrls.BaseCtrls.BCTextBox tbOrgNum;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel18;
        private CommonCtrls.BaseCtrls.BCTextBox tbYingYeZhiZhao;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel17;
        private CommonCtrls.BaseCtrls.BCTextBox tbUnitName;
        private CommonCtrls.BaseCtrls.BCLabel bcLabel19;
    }
}
