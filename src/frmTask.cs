/*
 * Shows tasks as a tree in a DevExpress TreeList bound to the inherited bdsMaster, with TASK800 as
 * the key column and TASK026 as the parent column. GetAllRecord binds the tree and loads three
 * related tables (files, people and reminders) from XML through the system data service, each into
 * its own DataSet and BindingSource. The toolbar buttons and a double-click open frmTaskManager as
 * a modal dialog and pass it all four binding sources plus a parent key. Clicking a node's state
 * image toggles its completion flag and saves the task table. Deleting removes related rows whose
 * link column equals the current task's TASK800, then saves all four data sets.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using WelreLix.BaseForm;
using WelreLix.Lib;
using WelreLix.Components;
using WelreLix.Lib.CommonLib; 
using WelreLix.Lib.SystemLib;
using WelreLix.Interface;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils.Paint;

namespace WelreLix.Task
{
    /// <summary>
    /// 任务管理
    /// </summary>
    public partial class frmTask : WelreLix.BaseForm.frmBaseM
    {
        /// <summary>
        /// Each BindingSource and DataSet pair holds one related table. The BindingSource objects
        /// live as long as the form and are handed to frmTaskManager, while the DataSets are
        /// replaced on every reload.
        /// </summary>
        BindingSource bdsC_FILES = new BindingSource();
        DataSet dsC_FILES;
        BindingSource bdsH_HUMAS = new BindingSource();
        DataSet dsH_HUMAS;
        BindingSource bdsC_AWOKE = new BindingSource();
        DataSet dsC_AWOKE;

        /// <summary>
        /// 已完成任务的字体
        /// </summary>
        static readonly Font _strikeoutFont = new Font(DevExpress.Utils.AppearanceObject.DefaultFont, FontStyle.Strikeout);

        /// <summary>
        /// 构造.
        /// </summary>
        public frmTask()
        {
            // The controls and columns must exist before anything else touches them.
            InitializeComponent();

            // Selects the WorkFlow data service type through the field inherited from frmBaseM.
            this._ServiceType = DataServiceType.WorkFlow;
        }

        /// <summary>
        /// 初始化主表数据
        /// </summary>
        protected override void GetAllRecord()
        {
            // The base implementation runs first. The tree then binds to bdsMaster, and the
            // designer's KeyFieldName/ParentFieldName turn the flat rows into a hierarchy: a row
            // whose TASK026 equals another row's TASK800 shows as its child.
            base.GetAllRecord();

            treeList1.DataSource = this.bdsMaster;
            // Each loader builds a fresh DataSet, so calling GetAllRecord again rereads all three
            // related tables from disk.
            GetFileData();
            GetManData();
            GetAllAWOKE();
        }

        /// <summary>
        /// 获取相关文档数据
        /// </summary>
        private void GetFileData()
        {
            dsC_FILES = new DataSet();

            // The schema path gets a backslash added, but the data path is appended as is, so
            // XmlUserDataPath has to end with a separator already.
            string _xmlSchemaPath = GlobalVar.AppInfo.XmlSchemaPath + "\\c_files.xml";
            string _xmlPathName = GlobalVar.AppInfo.XmlUserDataPath + "c_files.xml";

            // AcceptChanges marks every loaded row as Unchanged, so later row states reflect only
            // edits made in this session.
            this.dsC_FILES = ServiceProvider.GetSysDataService().GetXmlEncryptData(_xmlSchemaPath, _xmlPathName);
            this.dsC_FILES.AcceptChanges();

            // Clearing DataSource first detaches the binding source from the old DataSet before it
            // is pointed at the new one.
            this.bdsC_FILES.DataSource = null;
            this.bdsC_FILES.Add(dsC_FILES);
            this.bdsC_FILES.DataSource = dsC_FILES;
            // If the loaded set has no table named c_files, Tables["c_files"] returns null and
            // reading TableName throws a NullReferenceException.
            this.bdsC_FILES.DataMember = dsC_FILES.Tables["c_files"].TableName;
        }

        /// <summary>
        /// 获取与任务相关的人
        /// </summary>
        private void GetManData()
        {
            dsH_HUMAS = new DataSet();

            // Same pattern as GetFileData, but for the h_humas table.
            string _xmlSchemaPath = GlobalVar.AppInfo.XmlSchemaPath + "\\h_humas.xml";
            string _xmlPathName = GlobalVar.AppInfo.XmlUserDataPath + "h_humas.xml";

            this.dsH_HUMAS = ServiceProvider.GetSysDataService().GetXmlEncryptData(_xmlSchemaPath, _xmlPathName);
            this.dsH_HUMAS.AcceptChanges();

            this.bdsH_HUMAS.DataSource = null;
            this.bdsH_HUMAS.Add(dsH_HUMAS);
            this.bdsH_HUMAS.DataSource = dsH_HUMAS;
            this.bdsH_HUMAS.DataMember = dsH_HUMAS.Tables["h_humas"].TableName;
        }

        /// <summary>
        /// 初始化日历数据
        /// </summary>
        private void GetAllAWOKE()
        {
            dsC_AWOKE = new DataSet();

            string _xmlSchemaPath = GlobalVar.AppInfo.XmlSchemaPath + "\\c_awoke.xml";
            string _xmlPathName = GlobalVar.AppInfo.XmlUserDataPath + "c_awoke.xml";

            // Same pattern as GetFileData, but for the c_awoke table.
            this.dsC_AWOKE = ServiceProvider.GetSysDataService().GetXmlEncryptData(_xmlSchemaPath, _xmlPathName);
            this.dsC_AWOKE.AcceptChanges();

            this.bdsC_AWOKE.DataSource = null;
            this.bdsC_AWOKE.Add(dsC_AWOKE);
            this.bdsC_AWOKE.DataSource = dsC_AWOKE;
            this.bdsC_AWOKE.DataMember = dsC_AWOKE.Tables["c_awoke"].TableName;
        }

        /// <summary>
        /// 新任务
        /// </summary>
        private void btnNewTask_Click(object sender, EventArgs e)
        {
            // An empty final argument means no parent key, so the dialog creates a top-level task.
            frmTaskManager _frmTaskManager = new frmTaskManager(this.bdsMaster,
                this.bdsC_FILES,
                this.bdsH_HUMAS,
                this.bdsC_AWOKE,
                "");
            _frmTaskManager.MyMasterState = SysLib.MasterState.New;
            _frmTaskManager.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly.
            _frmTaskManager.Dispose();
        }

        /// <summary>
        /// 新子任务
        /// </summary>
        private void btnNewSubTask_Click(object sender, EventArgs e)
        {
            // With an empty tree there is no current row to hang a subtask under, so this falls
            // back to a top-level task.
            if (treeList1.Nodes.Count == 0)
            {
                frmTaskManager _frmTaskManager = new frmTaskManager(this.bdsMaster,
                this.bdsC_FILES,
                this.bdsH_HUMAS,
                this.bdsC_AWOKE,
                "");
                _frmTaskManager.MyMasterState = SysLib.MasterState.New;
                _frmTaskManager.ShowDialog();
                _frmTaskManager.Dispose();
            }
            else
            {
                // The current row's TASK800 is passed as the parent key; for example, a current
                // task with TASK800 "7" yields a new task whose parent is "7", matching
                // ParentFieldName TASK026.
                frmTaskManager _frmTaskManager = new frmTaskManager(this.bdsMaster,
                    this.bdsC_FILES,
                    this.bdsH_HUMAS,
                    this.bdsC_AWOKE,
                    ((DataRowView)this.bdsMaster.Current).Row["TASK800"].ToString());
                _frmTaskManager.MyMasterState = SysLib.MasterState.New;
                _frmTaskManager.ShowDialog();
                _frmTaskManager.Dispose();
            }
        }

        /// <summary>
        /// 修改
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Editing needs at least one node. The empty key passes no parent, and the dialog
            // reaches the row through bdsMaster.
            if (treeList1.Nodes.Count == 0)
                return;

            frmTaskManager _frmTaskManager = new frmTaskManager(this.bdsMaster,
                this.bdsC_FILES,
                this.bdsH_HUMAS,
                this.bdsC_AWOKE,
                "");
            _frmTaskManager.MyMasterState = SysLib.MasterState.Edit;
            _frmTaskManager.ShowDialog();
            _frmTaskManager.Dispose();
        }

        /// <summary>
        /// 设置复选框的状态
        /// </summary>
        private void treeList1_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            // Picks the state icon from imageList2: index 0 when TASK023 reads as false, and index
            // 1 when it reads as true.
            CheckState _state;
            if (DataLib.ObjectToBoolean(e.Node.GetValue(colTASK023)) == true)
                _state = CheckState.Checked;
            else
                _state = CheckState.Unchecked;

            if (_state == CheckState.Unchecked)
                e.NodeImageIndex = 0;
            else
                if (_state == CheckState.Checked)
                    e.NodeImageIndex = 1;
                else
                    e.NodeImageIndex = 2;
        }

        /// <summary>
        /// 单击，改变任务完成状态
        /// </summary>
        private void treeList1_MouseClick(object sender, MouseEventArgs e)
        {
            // CalcHitInfo maps the click position to a tree element, so only a click on the state
            // icon toggles completion; clicks elsewhere just select.
            TreeListHitInfo _hitInfo = treeList1.CalcHitInfo(new Point(e.X, e.Y));
            if (_hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.StateImage)
                SetCheckedNode(_hitInfo.Node);
        }

        /// <summary>
        /// 设置节点
        /// </summary>
        private void SetCheckedNode(TreeListNode node)
        {
            // Reads the current completion flag and inverts it; a value that does not read as true
            // counts as unchecked and becomes checked.
            CheckState _state;
            if (DataLib.ObjectToBoolean(node.GetValue(colTASK023)) == true)
                _state = CheckState.Checked;
            else
                _state = CheckState.Unchecked;

            if (_state == CheckState.Indeterminate || _state == CheckState.Unchecked)
                _state = CheckState.Checked;
            else
                _state = CheckState.Unchecked;
            // BeginUpdate/EndUpdate hold back repainting until the cell value, status texts and
            // save are all done.
            treeList1.BeginUpdate();

            node[colTASK023] = _state;
            // Completion also rewrites the status and rate columns of bdsMaster's current row:
            // checked gives "已完成" and "100%", unchecked gives "未完成" and "0%".
            if (_state == CheckState.Checked)
            {
                ((DataRowView)this.bdsMaster.Current).Row["TASK008"] = "已完成";
                ((DataRowView)this.bdsMaster.Current).Row["TASK009"] = "100%";
            }
            else
            {
                ((DataRowView)this.bdsMaster.Current).Row["TASK008"] = "未完成";
                ((DataRowView)this.bdsMaster.Current).Row["TASK009"] = "0%";
            }

            // Writes the whole master DataSet to XmlUserDataPath plus "T_TASKS.XML". AcceptChanges
            // then clears the pending edits that were just saved.
            ServiceProvider.GetSysDataService().
                SaveXmlData(((DataSet)this.bdsMaster.DataSource),
                GlobalVar.AppInfo.XmlUserDataPath + string.Format("{0}.XML", "T_TASKS"));
            ((DataSet)this.bdsMaster.DataSource).Tables[this.bdsMaster.DataMember].AcceptChanges();

            treeList1.EndUpdate();
        }

        /// <summary>
        /// 设置子节点
        /// </summary>
        private void SetCheckedChildNodes(TreeListNode node, CheckState check)
        {
            // Depth-first recursion that writes the given state into TASK023 of every descendant;
            // a node with no children does nothing.
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                node.Nodes[i][colTASK023] = check;
                SetCheckedChildNodes(node.Nodes[i], check);
            }
        }

        /// <summary>
        /// 如果已完成，则验证日期灰化
        /// </summary>
        private void treeList1_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            // 验证行是否获得焦点
            if ((e.Node == treeList1.FocusedNode && e.Column != treeList1.FocusedColumn) || e.Node == null || e.Column == null)
                return;

            // Completed tasks are drawn struck out in a dimmed system colour; other cells keep
            // their normal appearance.
            if (DataLib.ObjectToBoolean(e.Node[colTASK023]) == true)
            {
                e.Appearance.Font = _strikeoutFont;
                e.Appearance.ForeColor = SystemColors.ControlDark;
            }

            bool _focused = (e.Column == treeList1.FocusedColumn && e.Node == treeList1.FocusedNode);

            Brush _backBrush = null;
            Rectangle _rect = e.Bounds;
            bool _drawCircle = false;

            if (_backBrush != null)
            {
                e.Graphics.FillRectangle(_backBrush, _rect);
                _rect.Inflate(-2, 0);

                if (_drawCircle)
                {
                    Brush _cellBrush = e.Node[5].Equals(true) ? Brushes.LightGreen : Brushes.LightSkyBlue;
                    if (_focused)
                        _cellBrush = Brushes.Yellow;
                    e.Graphics.FillEllipse(_cellBrush, _rect);
                }

                e.Appearance.DrawString(e.Cache, e.CellText, _rect);

                if (_focused)
                    DevExpress.Utils.Paint.XPaint.Graphics.DrawFocusRectangle(
                        e.Graphics, e.Bounds, SystemColors.WindowText, e.Appearance.BackColor);

                e.Handled = true;
            }
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        private void btnDelTask_Click(object sender, EventArgs e)
        {
            // Stops on an empty tree or when the user answers No to the confirmation.
            if (treeList1.Nodes.Count == 0) return;

            if (ShowMsg(MsgType.YesNo, "您确定要删除？") == DialogResult.No)
                return;

            // Marks as deleted every reminder whose AWOE700 equals the current task's key; for
            // example, TASK800 "12" builds the filter AWOE700='12'.
            DataRow[] _drs = ((DataSet)this.bdsC_AWOKE.DataSource).Tables["c_awoke"].
                Select(string.Format("AWOE700='{0}'", ((DataRowView)this.bdsMaster.Current).Row["TASK800"]));
            if (_drs.Length > 0)
            {
                foreach (DataRow _dr in _drs)
                {
                    _dr.Delete();
                }
            }

            // Same as above for attached files, linked through FILE700.
            _drs = ((DataSet)this.bdsC_FILES.DataSource).Tables["c_files"].
                Select(string.Format("FILE700='{0}'", ((DataRowView)this.bdsMaster.Current).Row["TASK800"]));
            if (_drs.Length > 0)
            {
                foreach (DataRow _dr in _drs)
                {
                    _dr.Delete();
                }
            }

            // Same as above for related people, linked through HUMS700. Only the current task row
            // itself is deleted next; rows of subtasks that point to it through TASK026 are left
            // as they are.
            _drs = ((DataSet)this.bdsH_HUMAS.DataSource).Tables["h_humas"].
                Select(string.Format("HUMS700='{0}'", ((DataRowView)this.bdsMaster.Current).Row["TASK800"]));
            if (_drs.Length > 0)
            {
                foreach (DataRow _dr in _drs)
                {
                    _dr.Delete();
                }
            }

            ((DataRowView)this.bdsMaster.Current).Row.Delete();

            ((DataSet)this.bdsMaster.DataSource).Tables[this.bdsMaster.DataMember].AcceptChanges();
            ((DataSet)this.bdsC_FILES.DataSource).Tables[this.bdsC_FILES.DataMember].AcceptChanges();
            ((DataSet)this.bdsH_HUMAS.DataSource).Tables[this.bdsH_HUMAS.DataMember].AcceptChanges();
            ((DataSet)this.bdsC_AWOKE.DataSource).Tables[this.bdsC_AWOKE.DataMember].AcceptChanges();

            // The tables were committed just above, so the deleted rows are already gone from them
            // when each of the four files is written. Windows file names ignore case, so these
            // files are the same ones the loaders read.
            ServiceProvider.GetSysDataService().
                SaveXmlData(((DataSet)this.bdsMaster.DataSource),
                GlobalVar.AppInfo.XmlUserDataPath + string.Format("{0}.XML", "T_TASKS"));
            ((DataSet)this.bdsMaster.DataSource).Tables[this.bdsMaster.DataMember].AcceptChanges();
            ServiceProvider.GetSysDataService().
                SaveXmlData(((DataSet)this.bdsC_FILES.DataSource),
                GlobalVar.AppInfo.XmlUserDataPath + string.Format("{0}.XML", "C_FILES"));
            ((DataSet)this.bdsC_FILES.DataSource).Tables[this.bdsC_FILES.DataMember].AcceptChanges();
            ServiceProvider.GetSysDataService().
                SaveXmlData(((DataSet)this.bdsH_HUMAS.DataSource),
                GlobalVar.AppInfo.XmlUserDataPath + string.Format("{0}.XML", "H_HUMAS"));
            ((DataSet)this.bdsH_HUMAS.DataSource).Tables[this.bdsH_HUMAS.DataMember].AcceptChanges();
            ServiceProvider.GetSysDataService().
                SaveXmlData(((DataSet)this.bdsC_AWOKE.DataSource),
                GlobalVar.AppInfo.XmlUserDataPath + string.Format("{0}.XML", "C_AWOKE"));
            ((DataSet)this.bdsC_AWOKE.DataSource).Tables[this.bdsC_AWOKE.DataMember].AcceptChanges();
        }

        /// <summary>
        /// 双击，查看详细
        /// </summary>
        private void treeList1_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with no focused node does nothing; otherwise it opens the same edit
            // dialog as the edit button.
            if (treeList1.FocusedNode == null)
                return;

            frmTaskManager _frmTaskManager = new frmTaskManager(this.bdsMaster,
                this.bdsC_FILES,
                this.bdsH_HUMAS,
                this.bdsC_AWOKE,
                "");
            _frmTaskManager.MyMasterState = SysLib.MasterState.Edit;
            _frmTaskManager.ShowDialog();
            _frmTaskManager.Dispose();
        }
    }
}
