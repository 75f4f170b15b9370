// Stand-in for the DevExpress XtraTreeList control, which no registry here serves: a small working tree
// list with only the members that frmTask uses, written from its calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// A small owner-drawn tree list over a BindingSource of DataRowViews. Build makes one node for
    /// each row and hangs it under the first row whose KeyFieldName value equals its
    /// ParentFieldName value; other nodes become roots. It then flattens the tree depth-first into
    /// one drawn line per node. Focus follows the source's Position, and a click sets that
    /// Position. Painting raises GetStateImage for each line and CustomDrawNodeCell for each cell.
    /// BeginUpdate and EndUpdate hold back rebuilds on list changes.
    /// </summary>
    public delegate void GetStateImageEventHandler(object sender, GetStateImageEventArgs e);
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
    public enum HitInfoType { None, Cell, StateImage }

    public class GetStateImageEventArgs : EventArgs
    {
        public TreeListNode Node { get; set; }
        public int NodeImageIndex { get; set; } = -1;
    }

    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public TreeListNode Node { get; set; }
        public TreeListColumn Column { get; set; }
        public Rectangle Bounds { get; set; }
        public Graphics Graphics { get; set; }
        public GraphicsCache Cache { get; set; }
        public string CellText { get; set; }
        public AppearanceObject Appearance { get; set; }
        public bool Handled { get; set; }
    }

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; set; }
        public TreeListColumn Column { get; set; }
        public HitInfoType HitInfoType { get; set; }
    }

    /// <summary>
    /// Settings that are only held.
    /// </summary>
    public class TreeListOptions
    {
        /// <summary>
        /// Editable, ReadOnly, AutoWidth and PopulateServiceColumns are stored but change nothing
        /// in this stub, whereas the DevExpress control applies them to editing and layout.
        /// </summary>
        public bool Editable { get; set; }
        public bool PopulateServiceColumns { get; set; }
        public bool AutoWidth { get; set; }
        public bool ReadOnly { get; set; }
    }

    /// <summary>
    /// A tree of the rows of a BindingSource, linked by KeyFieldName and ParentFieldName.
    /// </summary>
    public class TreeList : Control, ISupportInitialize
    {
        const int LineHeight = 20, Indent = 16;
        BindingSource _source;
        int _updates;
        // The nodes in the order they are drawn, one a line.
        readonly List<TreeListNode> _lines = new List<TreeListNode>();

        public TreeList()
        {
            DoubleBuffered = true;
            BackColor = SystemColors.Window;
        }

        public List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();
        public List<TreeListNode> Nodes { get; } = new List<TreeListNode>();
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        public ImageList StateImageList { get; set; }
        public TreeListOptions OptionsBehavior { get; } = new TreeListOptions();
        public TreeListOptions OptionsView { get; } = new TreeListOptions();
        public TreeListNode FocusedNode { get; private set; }
        public TreeListColumn FocusedColumn { get; private set; }
        public event GetStateImageEventHandler GetStateImage;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;

        public object DataSource
        {
            get { return _source; }
            set
            {
                // Only a BindingSource is accepted here and anything else throws
                // InvalidCastException, while the DevExpress control also binds to DataTables and
                // other lists.
                _source = (BindingSource)value;
                _source.ListChanged += (s, e) => { if (_updates == 0) Build(); };
                _source.PositionChanged += (s, e) => Follow();
                Build();
            }
        }

        /// <summary>
        /// Both are empty in this stub; the DevExpress control uses them to hold off its setup
        /// until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { _updates++; }

        public void EndUpdate()
        {
            if (--_updates == 0)
                Build();
        }

        /// <summary>
        /// One node a row; a row whose parent key matches no row's key is a root.
        /// </summary>
        void Build()
        {
            Nodes.Clear();
            _lines.Clear();
            List<TreeListNode> _all = new List<TreeListNode>();
            Dictionary<object, TreeListNode> _byKey = new Dictionary<object, TreeListNode>();
            for (int i = 0; i < _source.Count; i++)
            {
                TreeListNode _node = new TreeListNode(this, (DataRowView)_source[i], i);
                object _key = _node.View[KeyFieldName];
                if (_key != DBNull.Value && !_byKey.ContainsKey(_key))
                    _byKey[_key] = _node;
                _all.Add(_node);
            }
            foreach (TreeListNode _node in _all)
            {
                TreeListNode _parent;
                if (_byKey.TryGetValue(_node.View[ParentFieldName], out _parent) && _parent != _node)
                    _parent.Nodes.Add(_node);
                else
                    Nodes.Add(_node);
            }
            AddLines(Nodes, 0);
            Follow();
        }

        void AddLines(List<TreeListNode> nodes, int level)
        {
            foreach (TreeListNode _node in nodes)
            {
                _node.Level = level;
                _lines.Add(_node);
                AddLines(_node.Nodes, level + 1);
            }
        }

        /// <summary>
        /// The focused node follows the BindingSource's position.
        /// </summary>
        void Follow()
        {
            FocusedNode = _lines.Find(n => n.ListIndex == _source.Position);
            Invalidate();
        }

        /// <summary>
        /// The visible columns and their bounds on a line; line -1 is the header.
        /// </summary>
        List<Tuple<TreeListColumn, Rectangle>> Cells(int line)
        {
            List<Tuple<TreeListColumn, Rectangle>> _cells = new List<Tuple<TreeListColumn, Rectangle>>();
            int _x = 0, _y = (line + 1) * LineHeight;
            int _left = line < 0 ? 0 : (_lines[line].Level + 1) * Indent;
            foreach (TreeListColumn _column in Columns.Where(c => c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex))
            {
                int _width = Math.Max(_column.Width, _column.MinWidth);
                _cells.Add(Tuple.Create(_column, _x == 0
                    ? new Rectangle(_left, _y, _width - _left, LineHeight)
                    : new Rectangle(_x, _y, _width, LineHeight)));
                _x += _width;
            }
            return _cells;
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeListHitInfo _hitInfo = new TreeListHitInfo();
            int _line = point.Y / LineHeight - 1;
            if (_line < 0 || _line >= _lines.Count)
                return _hitInfo;
            _hitInfo.Node = _lines[_line];
            int _image = _hitInfo.Node.Level * Indent;
            if (point.X >= _image && point.X < _image + Indent)
                _hitInfo.HitInfoType = HitInfoType.StateImage;
            else foreach (Tuple<TreeListColumn, Rectangle> _cell in Cells(_line))
                if (_cell.Item2.Contains(point))
                {
                    _hitInfo.Column = _cell.Item1;
                    _hitInfo.HitInfoType = HitInfoType.Cell;
                }
            return _hitInfo;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            TreeListHitInfo _hitInfo = CalcHitInfo(e.Location);
            if (_hitInfo.Node != null)
            {
                FocusedColumn = _hitInfo.Column;
                _source.Position = _hitInfo.Node.ListIndex;
                Follow();
            }
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            GraphicsCache _cache = new GraphicsCache(e.Graphics);
            foreach (Tuple<TreeListColumn, Rectangle> _cell in Cells(-1))
            {
                ControlPaint.DrawButton(e.Graphics, _cell.Item2, ButtonState.Normal);
                new AppearanceObject { Font = Font }.DrawString(_cache, _cell.Item1.Caption, _cell.Item2);
            }
            for (int i = 0; i < _lines.Count; i++)
            {
                TreeListNode _node = _lines[i];
                GetStateImageEventArgs _image = new GetStateImageEventArgs { Node = _node };
                GetStateImage?.Invoke(this, _image);
                if (StateImageList != null && _image.NodeImageIndex >= 0 && _image.NodeImageIndex < StateImageList.Images.Count)
                    e.Graphics.DrawImage(StateImageList.Images[_image.NodeImageIndex], _node.Level * Indent, (i + 1) * LineHeight + 2);
                bool _focused = _node == FocusedNode;
                foreach (Tuple<TreeListColumn, Rectangle> _cell in Cells(i))
                {
                    object _value = _node.GetValue(_cell.Item1);
                    CustomDrawNodeCellEventArgs _args = new CustomDrawNodeCellEventArgs
                    {
                        Node = _node, Column = _cell.Item1, Bounds = _cell.Item2, Graphics = e.Graphics, Cache = _cache,
                        CellText = _value is DateTime ? ((DateTime)_value).ToShortDateString() : Convert.ToString(_value),
                        Appearance = new AppearanceObject
                        {
                            Font = Font,
                            ForeColor = _focused ? SystemColors.HighlightText : ForeColor,
                            BackColor = _focused ? SystemColors.Highlight : BackColor
                        }
                    };
                    CustomDrawNodeCell?.Invoke(this, _args);
                    if (_args.Handled)
                        continue;
                    using (SolidBrush _back = new SolidBrush(_args.Appearance.BackColor))
                        e.Graphics.FillRectangle(_back, _args.Bounds);
                    _args.Appearance.DrawString(_cache, _args.CellText, _args.Bounds);
                }
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// A node over one row of the tree's data.
    /// </summary>
    public class TreeListNode
    {
        readonly TreeList _tree;

        internal TreeListNode(TreeList tree, DataRowView view, int listIndex)
        {
            _tree = tree;
            View = view;
            ListIndex = listIndex;
        }

        internal DataRowView View { get; }
        internal int ListIndex { get; }
        internal int Level { get; set; }
        public List<TreeListNode> Nodes { get; } = new List<TreeListNode>();

        public object GetValue(Columns.TreeListColumn column)
        {
            return View[column.FieldName];
        }

        public object this[Columns.TreeListColumn column]
        {
            get { return GetValue(column); }
            set { View.Row[column.FieldName] = value; }
        }

        public object this[int columnIndex]
        {
            get { return GetValue(_tree.Columns[columnIndex]); }
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public TreeListOptions OptionsColumn { get; } = new TreeListOptions();
    }
}
