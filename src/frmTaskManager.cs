/*
 * Dialog that edits one task row of the caller's master BindingSource, together with that task's
 * linked documents, people and reminders. On load it binds the editors to the current row, adding
 * a new row first in New state. It copies the linked rows that carry the task's TASK800 key into
 * private tables, which the three grids show. OK commits the row, swaps the grid copies into the
 * linked tables and saves all four data sets. Any other close rolls back the master table.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using WelreLix.Lib;
using WelreLix.Lib.SystemLib;

namespace WelreLix.Task
{
    /// <summary>
    /// 任务编辑
    /// </summary>
    public partial class frmTaskManager : Form
    {
        /// <summary>
        /// Shared with the caller: its Current row is the edited task, read at load and again at
        /// close.
        /// </summary>
        BindingSource _bdsMaster;
        /// <summary>
        /// Used only for a new task, where it fills TASK026.
        /// </summary>
        string _parentKey;
        /// <summary>
        /// 本任务的 TASK800
        /// </summary>
        string _key;

        /// <summary>
        /// 相关文档, 相关人员与提醒: 各自的数据源, 关联任务的字段, 保存的文件, 表格, 与表格所编辑的本任务相关行
        /// </summary>
        BindingSource[] _linkedSources;
        /// <summary>
        /// These arrays are paired by index with _linkedSources and _linkedGrids: 0 documents, 1
        /// people, 2 reminders. Each entry is the column in that linked table that holds the task's
        /// TASK800.
        /// </summary>
        readonly string[] _linkedFields = { "FILE700", "HUMS700", "AWOE700" };
        /// <summary>
        /// File names given to SaveData, in the same order as _linkedFields.
        /// </summary>
        readonly string[] _linkedFiles = { "C_FILES", "H_HUMAS", "C_AWOKE" };
        DataGridView[] _linkedGrids;
        /// <summary>
        /// Filled in Load with private copies of each linked table; the slots stay null until then.
        /// </summary>
        DataTable[] _linkedRows = new DataTable[3];

        /// <summary>
        /// 新任务或修改当前任务
        /// </summary>
        public SysLib.MasterState MyMasterState { get; set; }

        /// <summary>
        /// 构造. parentKey 是新任务的上级任务, "" 为顶层任务.
        /// </summary>
        public frmTaskManager(BindingSource bdsMaster, BindingSource bdsC_FILES, BindingSource bdsH_HUMAS,
            BindingSource bdsC_AWOKE, string parentKey)
        {
            InitializeComponent();

            this._bdsMaster = bdsMaster;
            this._linkedSources = new BindingSource[] { bdsC_FILES, bdsH_HUMAS, bdsC_AWOKE };
            this._linkedGrids = new DataGridView[] { grdFiles, grdHumas, grdAwoke };
            this._parentKey = parentKey;
        }

        /// <summary>
        /// 新任务时加一行, 再绑定任务与相关行
        /// </summary>
        private void frmTaskManager_Load(object sender, EventArgs e)
        {
            // MyMasterState defaults to New, the enum's first value, so a caller that never sets
            // it gets a new row.
            if (this.MyMasterState == SysLib.MasterState.New)
            {
                DataRowView _drv = (DataRowView)this._bdsMaster.AddNew();
                // "N" formats the GUID as 32 hex digits with no hyphens; linked rows point to the
                // task through this value.
                _drv["TASK800"] = Guid.NewGuid().ToString("N");
                // An empty key marks a top-level task.
                _drv["TASK026"] = this._parentKey;
                _drv["TASK002"] = DateTime.Today;
                _drv["TASK004"] = DateTime.Today;
                _drv["TASK008"] = "未完成";
                _drv["TASK009"] = "0%";
                _drv["TASK023"] = false;
                // Mono's AddNew leaves the position where it was.
                this._bdsMaster.Position = this._bdsMaster.IndexOf(_drv);
            }
            // This is read after the position is moved to the new row, so a new task gets its own
            // key. In Edit mode it is whatever row the caller left current.
            this._key = ((DataRowView)this._bdsMaster.Current)["TASK800"].ToString();

            // Each editor is bound to the master source, so edits go to the current row. EndEdit
            // in btnOK_Click commits them and CancelEdit on close drops them.
            this.txtTASK001.DataBindings.Add("Text", this._bdsMaster, "TASK001");
            this.dtpTASK002.DataBindings.Add("Value", this._bdsMaster, "TASK002");
            this.dtpTASK004.DataBindings.Add("Value", this._bdsMaster, "TASK004");
            this.txtTASK010.DataBindings.Add("Text", this._bdsMaster, "TASK010");
            this.txtTASK008.DataBindings.Add("Text", this._bdsMaster, "TASK008");
            this.txtTASK009.DataBindings.Add("Text", this._bdsMaster, "TASK009");
            this.chkTASK023.DataBindings.Add("Checked", this._bdsMaster, "TASK023");

            // Each grid edits a copy of this task's linked rows; a row added there gets this task's key.
            for (int i = 0; i < this._linkedSources.Length; i++)
            {
                DataTable _table = LinkedTable(i);
                // Clone copies the columns and constraints but no rows, so grid edits leave the
                // shared table untouched until OK.
                this._linkedRows[i] = _table.Clone();
                // Rows added in the grid take this task's key from DefaultValue without the user
                // entering it.
                this._linkedRows[i].Columns[this._linkedFields[i]].DefaultValue = this._key;
                // Select() with no filter skips deleted rows. Equals on the key string matches
                // only a string cell with the same text, so DBNull links never match.
                foreach (DataRow _dr in _table.Select())
                    if (this._key.Equals(_dr[this._linkedFields[i]]))
                        this._linkedRows[i].ImportRow(_dr);
                this._linkedGrids[i].DataSource = this._linkedRows[i];
                // The key column is hidden because DefaultValue already fills it.
                this._linkedGrids[i].Columns[this._linkedFields[i]].Visible = false;
            }
        }

        /// <summary>
        /// 相关表
        /// </summary>
        private DataTable LinkedTable(int index)
        {
            // Expects DataSource to be a DataSet and DataMember to name one of its tables; the
            // cast throws otherwise.
            return ((DataSet)this._linkedSources[index].DataSource).Tables[this._linkedSources[index].DataMember];
        }

        /// <summary>
        /// 确定: 任务与相关行写回各表, 四个数据集各存一个文件
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // ValidateChildren pushes text still pending in the editors into the bound row before
            // EndEdit commits it.
            this.ValidateChildren();
            this._bdsMaster.EndEdit();
            SaveData(this._bdsMaster, "T_TASKS");

            for (int i = 0; i < this._linkedSources.Length; i++)
            {
                // Commits a cell or new grid row still being edited, so the copy is complete
                // before it is read.
                this._linkedGrids[i].EndEdit();
                this.BindingContext[this._linkedRows[i]].EndCurrentEdit();
                DataTable _table = LinkedTable(i);
                // The task's old rows are deleted and the kept copies are added back as new rows.
                // A copy with only FILE700 set has one non-null value and is skipped; one with the
                // key and a file name has two and is added. Rows.Add takes values by position,
                // which works because Clone keeps the column order.
                foreach (DataRow _dr in _table.Select())
                    if (this._key.Equals(_dr[this._linkedFields[i]]))
                        _dr.Delete();
                // A row that holds only the key is left out: Mono's grid adds one when its new row is clicked.
                foreach (DataRow _dr in this._linkedRows[i].Select())
                    if (_dr.ItemArray.Count(v => v != DBNull.Value) > 1)
                        _table.Rows.Add(_dr.ItemArray);
                // Every linked data set is saved, even when its grid was not changed.
                SaveData(this._linkedSources[i], this._linkedFiles[i]);
            }
            // Setting DialogResult closes the modal dialog, and FormClosed then keeps the saved
            // changes.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 保存数据集, 然后接受修改
        /// </summary>
        private void SaveData(BindingSource bds, string fileName)
        {
            // The whole DataSet goes into one file under the user data folder. The upper-case name
            // such as "T_TASKS.XML" is still found by the lower-case reads through FindFile.
            // Accepting the saved table afterwards stops a later RejectChanges from undoing it.
            ServiceProvider.GetSysDataService().
                SaveXmlData(((DataSet)bds.DataSource),
                GlobalVar.AppInfo.XmlUserDataPath + string.Format("{0}.XML", fileName));
            ((DataSet)bds.DataSource).Tables[bds.DataMember].AcceptChanges();
        }

        /// <summary>
        /// 取消或关闭时放弃任务的修改, 新任务的行随之去掉; 相关行的副本不写回
        /// </summary>
        private void frmTaskManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancel, Esc and the window's close box all reach this branch. RejectChanges reverts
            // every pending change in the whole master table, which removes a new unsaved task
            // row.
            if (this.DialogResult != DialogResult.OK)
            {
                ((DataRowView)this._bdsMaster.Current).CancelEdit();
                ((DataSet)this._bdsMaster.DataSource).Tables[this._bdsMaster.DataMember].RejectChanges();
            }
            // The bindings are cleared so this form's editors stop tracking the caller's master
            // source.
            foreach (Control _control in this.Controls)
                _control.DataBindings.Clear();
        }
    }
}
