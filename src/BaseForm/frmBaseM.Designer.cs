namespace WelreLix.BaseForm
{
    partial class frmBaseM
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
            this.components = new System.ComponentModel.Container();
            this.pnlMainBtns = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.bdsMaster = new System.Windows.Forms.BindingSource(this.components);
            this.manImageList = new System.Windows.Forms.ImageList(this.components);
            this.smallManList = new System.Windows.Forms.ImageList(this.components);
            // 
            // pnlMainBtns
            // 
            this.pnlMainBtns.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMainBtns.Name = "pnlMainBtns";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // frmBaseM
            // 
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pnlMainBtns);
            this.Name = "frmBaseM";
        }

        #endregion

        protected System.Windows.Forms.Panel pnlMainBtns;
        protected System.Windows.Forms.SplitContainer splitContainer1;
        protected System.Windows.Forms.BindingSource bdsMaster;
        protected System.Windows.Forms.ImageList manImageList;
        protected System.Windows.Forms.ImageList smallManList;
    }
}
