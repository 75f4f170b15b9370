namespace WelreLix.Task
{
    partial class frmTaskManager
    {
        /// <summary>
        /// 必需的设计器变量的
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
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
        /// 静态设计器的支持
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTASK001 = new System.Windows.Forms.Label();
            this.txtTASK001 = new System.Windows.Forms.TextBox();
            this.lblTASK002 = new System.Windows.Forms.Label();
            this.dtpTASK002 = new System.Windows.Forms.DateTimePicker();
            this.lblTASK004 = new System.Windows.Forms.Label();
            this.dtpTASK004 = new System.Windows.Forms.DateTimePicker();
            this.lblTASK010 = new System.Windows.Forms.Label();
            this.txtTASK010 = new System.Windows.Forms.TextBox();
            this.lblTASK008 = new System.Windows.Forms.Label();
            this.txtTASK008 = new System.Windows.Forms.TextBox();
            this.lblTASK009 = new System.Windows.Forms.Label();
            this.txtTASK009 = new System.Windows.Forms.TextBox();
            this.chkTASK023 = new System.Windows.Forms.CheckBox();
            this.tabLinked = new System.Windows.Forms.TabControl();
            this.tabFiles = new System.Windows.Forms.TabPage();
            this.grdFiles = new System.Windows.Forms.DataGridView();
            this.tabHumas = new System.Windows.Forms.TabPage();
            this.grdHumas = new System.Windows.Forms.DataGridView();
            this.tabAwoke = new System.Windows.Forms.TabPage();
            this.grdAwoke = new System.Windows.Forms.DataGridView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            // 
            // lblTASK001
            // 
            this.lblTASK001.AutoSize = true;
            this.lblTASK001.Location = new System.Drawing.Point(12, 15);
            this.lblTASK001.Name = "lblTASK001";
            this.lblTASK001.Text = "主题";
            // 
            // txtTASK001
            // 
            this.txtTASK001.Location = new System.Drawing.Point(80, 12);
            this.txtTASK001.Name = "txtTASK001";
            this.txtTASK001.Size = new System.Drawing.Size(360, 21);
            // 
            // lblTASK002
            // 
            this.lblTASK002.AutoSize = true;
            this.lblTASK002.Location = new System.Drawing.Point(12, 42);
            this.lblTASK002.Name = "lblTASK002";
            this.lblTASK002.Text = "开始日期";
            // 
            // dtpTASK002
            // 
            this.dtpTASK002.Location = new System.Drawing.Point(80, 39);
            this.dtpTASK002.Name = "dtpTASK002";
            this.dtpTASK002.Size = new System.Drawing.Size(140, 21);
            // 
            // lblTASK004
            // 
            this.lblTASK004.AutoSize = true;
            this.lblTASK004.Location = new System.Drawing.Point(232, 42);
            this.lblTASK004.Name = "lblTASK004";
            this.lblTASK004.Text = "截止日期";
            // 
            // dtpTASK004
            // 
            this.dtpTASK004.Location = new System.Drawing.Point(300, 39);
            this.dtpTASK004.Name = "dtpTASK004";
            this.dtpTASK004.Size = new System.Drawing.Size(140, 21);
            // 
            // lblTASK010
            // 
            this.lblTASK010.AutoSize = true;
            this.lblTASK010.Location = new System.Drawing.Point(12, 69);
            this.lblTASK010.Name = "lblTASK010";
            this.lblTASK010.Text = "优先级";
            // 
            // txtTASK010
            // 
            this.txtTASK010.Location = new System.Drawing.Point(80, 66);
            this.txtTASK010.Name = "txtTASK010";
            this.txtTASK010.Size = new System.Drawing.Size(140, 21);
            // 
            // lblTASK008
            // 
            this.lblTASK008.AutoSize = true;
            this.lblTASK008.Location = new System.Drawing.Point(232, 69);
            this.lblTASK008.Name = "lblTASK008";
            this.lblTASK008.Text = "状态";
            // 
            // txtTASK008
            // 
            this.txtTASK008.Location = new System.Drawing.Point(300, 66);
            this.txtTASK008.Name = "txtTASK008";
            this.txtTASK008.Size = new System.Drawing.Size(140, 21);
            // 
            // lblTASK009
            // 
            this.lblTASK009.AutoSize = true;
            this.lblTASK009.Location = new System.Drawing.Point(12, 96);
            this.lblTASK009.Name = "lblTASK009";
            this.lblTASK009.Text = "完成率";
            // 
            // txtTASK009
            // 
            this.txtTASK009.Location = new System.Drawing.Point(80, 93);
            this.txtTASK009.Name = "txtTASK009";
            this.txtTASK009.Size = new System.Drawing.Size(140, 21);
            // 
            // chkTASK023
            // 
            this.chkTASK023.AutoSize = true;
            this.chkTASK023.Location = new System.Drawing.Point(300, 95);
            this.chkTASK023.Name = "chkTASK023";
            this.chkTASK023.Text = "完成否";
            // 
            // tabLinked
            // 
            this.tabLinked.Controls.Add(this.tabFiles);
            this.tabLinked.Controls.Add(this.tabHumas);
            this.tabLinked.Controls.Add(this.tabAwoke);
            this.tabLinked.Location = new System.Drawing.Point(12, 122);
            this.tabLinked.Name = "tabLinked";
            this.tabLinked.Size = new System.Drawing.Size(428, 220);
            // 
            // tabFiles
            // 
            this.tabFiles.Controls.Add(this.grdFiles);
            this.tabFiles.Name = "tabFiles";
            this.tabFiles.Text = "相关文档";
            // 
            // grdFiles
            // 
            this.grdFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFiles.Name = "grdFiles";
            // 
            // tabHumas
            // 
            this.tabHumas.Controls.Add(this.grdHumas);
            this.tabHumas.Name = "tabHumas";
            this.tabHumas.Text = "相关人员";
            // 
            // grdHumas
            // 
            this.grdHumas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdHumas.Name = "grdHumas";
            // 
            // tabAwoke
            // 
            this.tabAwoke.Controls.Add(this.grdAwoke);
            this.tabAwoke.Name = "tabAwoke";
            this.tabAwoke.Text = "提醒";
            // 
            // grdAwoke
            // 
            this.grdAwoke.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdAwoke.Name = "grdAwoke";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(284, 352);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(365, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // frmTaskManager
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(452, 387);
            this.Controls.Add(this.lblTASK001);
            this.Controls.Add(this.txtTASK001);
            this.Controls.Add(this.lblTASK002);
            this.Controls.Add(this.dtpTASK002);
            this.Controls.Add(this.lblTASK004);
            this.Controls.Add(this.dtpTASK004);
            this.Controls.Add(this.lblTASK010);
            this.Controls.Add(this.txtTASK010);
            this.Controls.Add(this.lblTASK008);
            this.Controls.Add(this.txtTASK008);
            this.Controls.Add(this.lblTASK009);
            this.Controls.Add(this.txtTASK009);
            this.Controls.Add(this.chkTASK023);
            this.Controls.Add(this.tabLinked);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTaskManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "任务";
            this.Load += new System.EventHandler(this.frmTaskManager_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTaskManager_FormClosed);
        }

        #endregion

        private System.Windows.Forms.Label lblTASK001;
        private System.Windows.Forms.TextBox txtTASK001;
        private System.Windows.Forms.Label lblTASK002;
        private System.Windows.Forms.DateTimePicker dtpTASK002;
        private System.Windows.Forms.Label lblTASK004;
        private System.Windows.Forms.DateTimePicker dtpTASK004;
        private System.Windows.Forms.Label lblTASK010;
        private System.Windows.Forms.TextBox txtTASK010;
        private System.Windows.Forms.Label lblTASK008;
        private System.Windows.Forms.TextBox txtTASK008;
        private System.Windows.Forms.Label lblTASK009;
        private System.Windows.Forms.TextBox txtTASK009;
        private System.Windows.Forms.CheckBox chkTASK023;
        private System.Windows.Forms.TabControl tabLinked;
        private System.Windows.Forms.TabPage tabFiles;
        private System.Windows.Forms.DataGridView grdFiles;
        private System.Windows.Forms.TabPage tabHumas;
        private System.Windows.Forms.DataGridView grdHumas;
        private System.Windows.Forms.TabPage tabAwoke;
        private System.Windows.Forms.DataGridView grdAwoke;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
