/*
 * Base form for windows over one master table. On load it reads that table's schema and encrypted
 * data through the shared data service, picking the table by the service type, and binds the
 * result to bdsMaster for derived forms to use. ShowMsg shows a message box titled with the form's
 * caption.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WelreLix.Components;
using WelreLix.Interface;
using WelreLix.Lib;

namespace WelreLix.BaseForm
{
    /// <summary>
    /// 主表窗体的基类
    /// </summary>
    public partial class frmBaseM : Form
    {
        /// <summary>
        /// 每种服务的主表, 按 DataServiceType 的顺序
        /// </summary>
        static readonly string[] _masterTables = { "t_tasks" };

        /// <summary>
        /// 服务类型
        /// </summary>
        protected DataServiceType _ServiceType;

        /// <summary>
        /// 构造.
        /// </summary>
        public frmBaseM()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 载入时初始化主表数据
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Loading runs before base.OnLoad raises the Load event, so handlers on derived forms
            // already see bdsMaster filled.
            GetAllRecord();
            base.OnLoad(e);
        }

        /// <summary>
        /// 初始化主表数据
        /// </summary>
        protected virtual void GetAllRecord()
        {
            // The enum value indexes the array, so DataServiceType.WorkFlow (0) gives "t_tasks"; a
            // service type added without a matching entry throws IndexOutOfRangeException.
            string _table = _masterTables[(int)this._ServiceType];
            DataSet _ds = ServiceProvider.GetSysDataService().GetXmlEncryptData(
                GlobalVar.AppInfo.XmlSchemaPath + "\\" + _table + ".xml",
                GlobalVar.AppInfo.XmlUserDataPath + _table + ".xml");
            // Accepting here marks every loaded row Unchanged, so a later RejectChanges keeps
            // them.
            _ds.AcceptChanges();

            this.bdsMaster.DataSource = _ds;
            this.bdsMaster.DataMember = _table;
        }

        /// <summary>
        /// 提示信息, 返回用户的回答
        /// </summary>
        protected DialogResult ShowMsg(MsgType msgType, string msg)
        {
            // YesNo gives Yes/No buttons and any other type gives OK; the icon is Question for
            // both.
            return MessageBox.Show(this, msg, this.Text,
                msgType == MsgType.YesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OK, MessageBoxIcon.Question);
        }
    }
}
