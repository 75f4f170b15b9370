/*
 * Drives the task window end to end through reflection and checks what it writes to disk. Each
 * test gets its own temp data folder, seeds XML tables through the system data service, opens
 * frmTask and reaches its private tree and toolbar buttons by field name. It then presses buttons,
 * fakes mouse input on tree nodes and answers modal dialogs from a timer, and finally reloads the
 * tables to check them. A dialog answer must be set up before the click that opens the dialog,
 * because PerformClick does not return until the dialog closes. Parallel runs are turned off
 * because the data path and the open forms are process-wide.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using WelreLix.Lib;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelreLix.Task.Tests
{
    /// <summary>
    /// The task window's jobs, through frmTask, its framework and the tree stand-in, on a user data
    /// folder of each test's own.
    /// </summary>
    public class TaskTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh folder; the
        /// trailing separator is needed because table names are appended to the path directly.
        /// </summary>
        readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        frmTask _form;
        TreeList _tree;

        public TaskTests()
        {
            // Must be set before any Seed, Load or Open, since all of them read this global path.
            GlobalVar.AppInfo.XmlUserDataPath = _folder;
        }

        public void Dispose()
        {
            _form?.Dispose();
            // Deletes the folder recursively, so every table file a test wrote goes with it.
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        void Open()
        {
            // Disposing and rebuilding the form makes the next window read its data from disk
            // again, which is how tests check that changes were saved.
            _form?.Dispose();
            _form = new frmTask();
            _form.Show();
            _tree = (TreeList)typeof(frmTask).GetField("treeList1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
        }

        void Click(string button)
        {
            ((ToolStripButton)typeof(frmTask).GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form)).PerformClick();
        }

        /// <summary>
        /// Presses the mouse on a node's state image or cell, then clicks or double-clicks there.
        /// </summary>
        void Mouse(TreeListNode node, HitInfoType place, string then)
        {
            // Scans a grid of 100 x-positions by 20 rows spaced 20 pixels apart; for example, i =
            // 250 gives (50, 40). It takes the first point whose hit info matches both the node
            // and the part asked for, and throws if no point in the grid does.
            Point _point = Enumerable.Range(0, 2000).Select(i => new Point(i % 100, i / 100 * 20))
                .First(p => { TreeListHitInfo h = _tree.CalcHitInfo(p); return h.Node == node && h.HitInfoType == place; });
            MouseEventArgs _args = new MouseEventArgs(MouseButtons.Left, 1, _point.X, _point.Y, 0);
            // OnMouseDown runs first, as a real press would, then the named handler with the same
            // arguments; OnDoubleClick accepts them because MouseEventArgs derives from EventArgs.
            foreach (string _method in new[] { "OnMouseDown", then })
                typeof(Control).GetMethod(_method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_tree, new object[] { _args });
        }

        /// <summary>
        /// Answers the next modal dialog from a timer while it is open.
        /// </summary>
        static Timer Answer(Action<Form> answer)
        {
            // A WinForms timer ticks on the UI thread, and the modal dialog's message loop keeps
            // it ticking while the dialog is open; it polls every 50 ms.
            Timer _timer = new Timer { Interval = 50 };
            _timer.Tick += (s, e) =>
            {
                // The open forms are copied to an array before searching, and the first modal form
                // is taken as the dialog.
                Form _dialog = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.Modal);
                if (_dialog == null)
                    return;
                // Stopping before answering means each call answers only one dialog. The timer is
                // returned so a caller can dispose it if no dialog ever opens.
                _timer.Stop();
                answer(_dialog);
            };
            _timer.Start();
            return _timer;
        }

        static Control Find(Form form, string name)
        {
            // Searches all nested controls; indexing [0] throws if no control has that name.
            return form.Controls.Find(name, true)[0];
        }

        static Action<Form> Edit(string subject)
        {
            return f => { Find(f, "txtTASK001").Text = subject; ((Button)Find(f, "btnOK")).PerformClick(); };
        }

        static DataTable Load(string table)
        {
            // Reads the table through its schema file and the user data file, then returns the
            // table with the given name from the dataset.
            return ServiceProvider.GetSysDataService().GetXmlEncryptData(
                GlobalVar.AppInfo.XmlSchemaPath + "\\" + table + ".xml", GlobalVar.AppInfo.XmlUserDataPath + table + ".xml").Tables[table];
        }

        /// <summary>
        /// New rows are added to the rows already stored, so seeding one table twice adds to it.
        /// The file is saved under an upper-case name, and Load still finds it.
        /// </summary>
        static void Seed(string table, params object[][] rows)
        {
            DataTable _table = Load(table);
            foreach (object[] _row in rows)
                _table.Rows.Add(_row);
            ServiceProvider.GetSysDataService().SaveXmlData(_table.DataSet, GlobalVar.AppInfo.XmlUserDataPath + table.ToUpper() + ".XML");
        }

        /// <summary>
        /// Builds a row in schema column order: key, parent key, subject, two dates, an empty
        /// field, the not-done status, 0% and false. The other tests read these back as TASK800,
        /// TASK026, TASK001, TASK008, TASK009 and TASK023.
        /// </summary>
        static object[] Task(string key, string parent, string subject)
        {
            return new object[] { key, parent, subject, DateTime.Today, DateTime.Today, "", "未完成", "0%", false };
        }

        [Fact]
        public void OpeningShowsSavedTasksWithSubTasksUnderTheirParent()
        {
            // The child row is stored before its parent, so nesting cannot depend on row order.
            Seed("t_tasks", Task("B", "A", "child"), Task("A", "", "parent"));
            Open();

            Assert.Single(_tree.Nodes);
            Assert.Equal("parent", _tree.Nodes[0][0]);
            Assert.Equal("child", _tree.Nodes[0].Nodes.Single()[0]);

            // A second GetAllRecord on the same window reads the data again.
            typeof(frmTask).GetMethod("GetAllRecord", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, null);
            // Single shows that reloading replaces the nodes and does not add them a second time.
            Assert.Equal("child", _tree.Nodes.Single().Nodes.Single()[0]);
        }

        [Fact]
        public void NewTaskAddsATopLevelTaskAndCancelAddsNothing()
        {
            Open();
            Answer(Edit("report"));
            // Answer was set up before this click, because the click does not return until the
            // dialog closes.
            Click("btnNewTask");

            Assert.Equal("report", _tree.Nodes.Single()[0]);
            DataRow _saved = Load("t_tasks").Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "", "report", "未完成", "0%", false },
                new[] { "TASK026", "TASK001", "TASK008", "TASK009", "TASK023" }.Select(c => _saved[c]));

            Answer(f => { Find(f, "txtTASK001").Text = "dropped"; ((Button)Find(f, "btnCancel")).PerformClick(); });
            Click("btnNewTask");

            Assert.Equal("report", _tree.Nodes.Single()[0]);
            Assert.Single(Load("t_tasks").Rows);
        }

        [Fact]
        public void NewSubTaskAddsAChildOfTheFocusedTaskOrATopLevelTaskOnAnEmptyTree()
        {
            Open();
            Answer(Edit("parent"));
            // The tree is still empty here, so the new subtask becomes a top-level task.
            Click("btnNewSubTask");
            Mouse(_tree.Nodes.Single(), HitInfoType.Cell, "OnMouseClick");
            Answer(Edit("child"));
            Click("btnNewSubTask");

            Assert.Equal("child", _tree.Nodes.Single().Nodes.Single()[0]);
            DataTable _saved = Load("t_tasks");
            DataRow _parent = _saved.Select("TASK001='parent'").Single();
            Assert.Equal("", _parent["TASK026"]);
            // The child's parent column holds the parent's key.
            Assert.Equal(_parent["TASK800"], _saved.Select("TASK001='child'").Single()["TASK026"]);
        }

        [Fact]
        public void EditChangesTheCurrentTaskWithItsLinkedRowsAndDoesNothingOnAnEmptyTree()
        {
            Open();
            bool _opened = false;
            // This answer only records whether a dialog opened; the timer is disposed so it cannot
            // catch a later dialog.
            Timer _timer = Answer(f => { _opened = true; f.Close(); });
            Click("btnEdit");
            _timer.Dispose();
            Assert.False(_opened);

            Seed("t_tasks", Task("A", "", "A1"), Task("B", "", "B1"));
            Open();
            Mouse(_tree.Nodes[1], HitInfoType.Cell, "OnMouseClick");
            Answer(f =>
            {
                // Adds a row to each grid's bound table, filling column 1 only. The saved rows
                // below show column 0 holding the task key "B".
                foreach (string[] _row in new[] { new[] { "grdFiles", "a.doc" }, new[] { "grdHumas", "Zhang" }, new[] { "grdAwoke", "meet" } })
                {
                    DataTable _rows = (DataTable)((DataGridView)Find(f, _row[0])).DataSource;
                    DataRow _dr = _rows.NewRow();
                    _dr[1] = _row[1];
                    _rows.Rows.Add(_dr);
                }
                Edit("B2")(f);
            });
            Click("btnEdit");
            Answer(Edit("A2"));
            // Double-clicking A's cell opens the edit dialog for A, without using the button.
            Mouse(_tree.Nodes[0], HitInfoType.Cell, "OnDoubleClick");

            Open();
            Assert.Equal(new object[] { "A2", "B2" }, _tree.Nodes.Select(n => n[0]));
            Assert.Equal(new object[] { "B", "a.doc" }, Load("c_files").Rows.Cast<DataRow>().Single().ItemArray);
            Assert.Equal(new object[] { "B", "Zhang" }, Load("h_humas").Rows.Cast<DataRow>().Single().ItemArray);
            // Take(2) skips c_awoke's third column, which holds a date in the delete test.
            Assert.Equal(new object[] { "B", "meet" }, Load("c_awoke").Rows.Cast<DataRow>().Single().ItemArray.Take(2));
        }

        [Fact]
        public void ClickOnAStateImageTogglesThatTaskAndSavesIt()
        {
            Seed("t_tasks", Task("A", "", "A1"), Task("B", "", "B1"));
            Open();

            Mouse(_tree.Nodes[1], HitInfoType.StateImage, "OnMouseClick");
            DataTable _saved = Load("t_tasks");
            // The state-image click sets the done flag, the done status and 100% together, and
            // saves at once.
            Assert.Equal(new object[] { true, "已完成", "100%" }, new[] { "TASK023", "TASK008", "TASK009" }.Select(c => _saved.Rows.Find("B")[c]));
            Assert.Equal(false, _saved.Rows.Find("A")["TASK023"]);

            Mouse(_tree.Nodes[1], HitInfoType.StateImage, "OnMouseClick");
            _saved = Load("t_tasks");
            Assert.Equal(new object[] { false, "未完成", "0%" }, new[] { "TASK023", "TASK008", "TASK009" }.Select(c => _saved.Rows.Find("B")[c]));
        }

        [Fact]
        public void DeleteAsksThenRemovesTheTaskAndItsLinkedRows()
        {
            Seed("t_tasks", Task("A", "", "A1"), Task("B", "", "B1"));
            Seed("c_files", new object[] { "A", "a.doc" }, new object[] { "B", "b.doc" });
            Seed("h_humas", new object[] { "A", "Zhang" });
            Seed("c_awoke", new object[] { "A", "meet", DateTime.Today });
            Open();
            Mouse(_tree.Nodes[0], HitInfoType.Cell, "OnMouseClick");

            // Setting DialogResult closes the modal prompt; No must leave both tasks in place.
            Answer(f => f.DialogResult = DialogResult.No);
            Click("btnDelTask");
            Assert.Equal(2, _tree.Nodes.Count);

            Answer(f => f.DialogResult = DialogResult.Yes);
            Click("btnDelTask");
            Assert.Equal("B1", _tree.Nodes.Single()[0]);
            Assert.Equal("B", Load("t_tasks").Rows.Cast<DataRow>().Single()["TASK800"]);
            // Only A's linked rows are removed; B's file row stays.
            Assert.Equal(new object[] { "B", "b.doc" }, Load("c_files").Rows.Cast<DataRow>().Single().ItemArray);
            Assert.Empty(Load("h_humas").Rows);
            Assert.Empty(Load("c_awoke").Rows);
        }

        [Fact]
        public void SavedDataReadsBackHoldsNoPlainTextAndMeetsItsFileWhateverTheCaseOrSeparator()
        {
            Seed("c_files", new object[] { "A", "机密合同" });
            string _file = Directory.GetFiles(_folder).Single();
            string _bytes = Encoding.UTF8.GetString(File.ReadAllBytes(_file));
            // Neither the stored text nor the column name shows up in the file's bytes.
            Assert.DoesNotContain("机密合同", _bytes);
            Assert.DoesNotContain("FILE001", _bytes);

            DataTable _files = Load("c_files");
            Assert.Equal("机密合同", _files.Rows[0]["FILE001"]);
            _files.Rows.Add("B", "b.doc");
            // Saves under a different letter case and with a backslash separator; the folder must
            // still hold the same single file, now with both rows.
            ServiceProvider.GetSysDataService().SaveXmlData(_files.DataSet, _folder.TrimEnd(Path.DirectorySeparatorChar) + "\\c_FILES.xml");
            Assert.Equal(_file, Directory.GetFiles(_folder).Single());
            Assert.Equal(2, Load("c_files").Rows.Count);
        }
    }
}
