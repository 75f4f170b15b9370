namespace WelreLix.Task
{
    partial class frmTask
    {
        /// <summary>
        /// 必需的设计器变量的
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为真值，不是则设为假</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTask));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNewTask = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnNewSubTask = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDelTask = new System.Windows.Forms.ToolStripButton();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.colTASK001 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTASK002 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTASK004 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTASK010 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTASK008 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTASK009 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTASK023 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.pnlMainBtns.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsMaster)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMainBtns
            // 
            this.pnlMainBtns.Controls.Add(this.toolStrip1);
            this.pnlMainBtns.Size = new System.Drawing.Size(623, 42);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(0, 42);
            this.splitContainer1.Panel1Collapsed = true;
            this.splitContainer1.Panel2.Controls.Add(this.treeList1);
            this.splitContainer1.Size = new System.Drawing.Size(623, 377);
            // 
            // manImageList
            // 
            this.manImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("manImageList.ImageStream")));
            this.manImageList.Images.SetKeyName(0, "undefine.ico");
            this.manImageList.Images.SetKeyName(1, "boy.ico");
            this.manImageList.Images.SetKeyName(2, "girl.ico");
            // 
            // smallManList
            // 
            this.smallManList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("smallManList.ImageStream")));
            this.smallManList.Images.SetKeyName(0, "undefine.ico");
            this.smallManList.Images.SetKeyName(1, "boy.ico");
            this.smallManList.Images.SetKeyName(2, "girl.ico");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewTask,
            this.toolStripSeparator1,
            this.btnNewSubTask,
            this.toolStripSeparator2,
            this.btnEdit,
            this.toolStripSeparator3,
            this.btnDelTask});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(623, 42);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnNewTask
            // 
            this.btnNewTask.AutoSize = false;
            this.btnNewTask.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNewTask.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNewTask.Image = ((System.Drawing.Image)(resources.GetObject("btnNewTask.Image")));
            this.btnNewTask.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNewTask.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewTask.Name = "btnNewTask";
            this.btnNewTask.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnNewTask.Size = new System.Drawing.Size(50, 35);
            this.btnNewTask.Text = "新任务";
            this.btnNewTask.Click += new System.EventHandler(this.btnNewTask_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 42);
            // 
            // btnNewSubTask
            // 
            this.btnNewSubTask.AutoSize = false;
            this.btnNewSubTask.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNewSubTask.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnNewSubTask.Image = ((System.Drawing.Image)(resources.GetObject("btnNewSubTask.Image")));
            this.btnNewSubTask.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnNewSubTask.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewSubTask.Name = "btnNewSubTask";
            this.btnNewSubTask.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnNewSubTask.Size = new System.Drawing.Size(50, 35);
            this.btnNewSubTask.Text = "新子任务";
            this.btnNewSubTask.Click += new System.EventHandler(this.btnNewSubTask_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 42);
            // 
            // btnEdit
            // 
            this.btnEdit.AutoSize = false;
            this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEdit.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnEdit.Size = new System.Drawing.Size(50, 35);
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 42);
            // 
            // btnDelTask
            // 
            this.btnDelTask.AutoSize = false;
            this.btnDelTask.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelTask.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnDelTask.Image = ((System.Drawing.Image)(resources.GetObject("btnDelTask.Image")));
            this.btnDelTask.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnDelTask.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelTask.Name = "btnDelTask";
            this.btnDelTask.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnDelTask.Size = new System.Drawing.Size(50, 35);
            this.btnDelTask.Text = "删除";
            this.btnDelTask.Click += new System.EventHandler(this.btnDelTask_Click);
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colTASK001,
            this.colTASK002,
            this.colTASK004,
            this.colTASK010,
            this.colTASK008,
            this.colTASK009,
            this.colTASK023});
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.KeyFieldName = "TASK800";
            this.treeList1.Location = new System.Drawing.Point(0, 0);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.Editable = false;
            this.treeList1.OptionsBehavior.PopulateServiceColumns = true;
            this.treeList1.OptionsView.AutoWidth = false;
            this.treeList1.ParentFieldName = "TASK026";
            this.treeList1.Size = new System.Drawing.Size(623, 377);
            this.treeList1.StateImageList = this.imageList2;
            this.treeList1.TabIndex = 0;
            this.treeList1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeList1_MouseClick);
            this.treeList1.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.treeList1_CustomDrawNodeCell);
            this.treeList1.DoubleClick += new System.EventHandler(this.treeList1_DoubleClick);
            this.treeList1.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.treeList1_GetStateImage);
            // 
            // colTASK001
            // 
            this.colTASK001.Caption = "主题";
            this.colTASK001.FieldName = "TASK001";
            this.colTASK001.MinWidth = 394;
            this.colTASK001.Name = "colTASK001";
            this.colTASK001.OptionsColumn.ReadOnly = true;
            this.colTASK001.VisibleIndex = 0;
            this.colTASK001.Width = 139;
            // 
            // colTASK002
            // 
            this.colTASK002.Caption = "开始日期";
            this.colTASK002.FieldName = "TASK002";
            this.colTASK002.Name = "colTASK002";
            this.colTASK002.OptionsColumn.ReadOnly = true;
            this.colTASK002.VisibleIndex = 1;
            this.colTASK002.Width = 76;
            // 
            // colTASK004
            // 
            this.colTASK004.Caption = "截止日期";
            this.colTASK004.FieldName = "TASK004";
            this.colTASK004.Name = "colTASK004";
            this.colTASK004.OptionsColumn.ReadOnly = true;
            this.colTASK004.VisibleIndex = 2;
            this.colTASK004.Width = 72;
            // 
            // colTASK010
            // 
            this.colTASK010.Caption = "优先级";
            this.colTASK010.FieldName = "TASK010";
            this.colTASK010.Name = "colTASK010";
            this.colTASK010.OptionsColumn.ReadOnly = true;
            this.colTASK010.VisibleIndex = 3;
            this.colTASK010.Width = 65;
            // 
            // colTASK008
            // 
            this.colTASK008.Caption = "状态";
            this.colTASK008.FieldName = "TASK008";
            this.colTASK008.Name = "colTASK008";
            this.colTASK008.OptionsColumn.ReadOnly = true;
            this.colTASK008.VisibleIndex = 4;
            this.colTASK008.Width = 73;
            // 
            // colTASK009
            // 
            this.colTASK009.Caption = "完成率";
            this.colTASK009.FieldName = "TASK009";
            this.colTASK009.Name = "colTASK009";
            this.colTASK009.OptionsColumn.ReadOnly = true;
            this.colTASK009.VisibleIndex = 5;
            this.colTASK009.Width = 78;
            // 
            // colTASK023
            // 
            this.colTASK023.Caption = "完成否";
            this.colTASK023.FieldName = "TASK023";
            this.colTASK023.Name = "colTASK023";
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "");
            this.imageList2.Images.SetKeyName(2, "");
            // 
            // frmTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(623, 419);
            this.Name = "frmTask";
            this.ShowInTaskbar = false;
            this.Text = "任务";
            this.pnlMainBtns.ResumeLayout(false);
            this.pnlMainBtns.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsMaster)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnNewTask;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnNewSubTask;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btnDelTask;
        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTASK001;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTASK002;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTASK004;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTASK010;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTASK008;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTASK009;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colTASK023;
        private System.Windows.Forms.ImageList imageList2;
    }
}
