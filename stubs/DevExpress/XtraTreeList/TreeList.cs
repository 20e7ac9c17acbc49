// Stands in for DevExpress.XtraTreeList.TreeList: a tree of nodes with columns. Nodes are added with AppendNode
// (cell values by column position, or a record) or built from a DataSource (flat, or by KeyFieldName and
// ParentFieldName); the tree shows them in a System.Windows.Forms.TreeView whose rows are painted as cells of the
// visible columns, under a header of column captions. It keeps the focused node, expands, collapses, checks and
// sorts nodes, edits the first column's text in place, and raises its events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public partial class TreeList : UserControl, ISupportInitialize
	{
		private readonly TreeListColumnCollection FColumns;
		private readonly TreeListNodes FNodes;
		private readonly TreeView FTreeView;
		private readonly Panel FHeader;
		private readonly Dictionary<int, TreeListNode> FNodesById = new Dictionary<int, TreeListNode>();
		private TreeListNode FFocusedNode;
		private int FNextId;
		private int FUpdateCount;
		private int FSortLock;
		private bool FSettingSelection;
		private object FDataSource;
		private object FSelectImageList;
		private object FStateImageList;

		public event BeforeExpandEventHandler BeforeExpand;
		public event BeforeCollapseEventHandler BeforeCollapse;
		public event NodeEventHandler AfterExpand;
		public event NodeEventHandler AfterCollapse;
		public event NodeEventHandler AfterCheckNode;
		public event BeforeFocusNodeEventHandler BeforeFocusNode;
		public event FocusedNodeChangedEventHandler FocusedNodeChanged;
		public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
		public event GetStateImageEventHandler GetStateImage;
		public event GetSelectImageEventHandler GetSelectImage;
		public event BaseContainerValidateEditorEventHandler ValidatingEditor;
		public event InvalidValueExceptionEventHandler InvalidValueException;
		public event EventHandler ShownEditor;
		public event EventHandler HiddenEditor;
		/// <summary>Raised before a saved layout is loaded; this tree list loads no saved layouts.</summary>
		public event LayoutAllowEventHandler BeforeLoadLayout;

		public TreeList()
		{
			FColumns = new TreeListColumnCollection(this);
			FTreeView = new TreeView
			{
				Dock = DockStyle.Fill,
				BorderStyle = BorderStyle.None,
				DrawMode = TreeViewDrawMode.OwnerDrawText,
				FullRowSelect = true,
				HideSelection = false,
				ShowNodeToolTips = false
			};
			FHeader = new Panel { Dock = DockStyle.Top, Height = 22 };
			FNodes = new TreeListNodes(this);
			FHeader.Paint += OnHeaderPaint;
			FTreeView.DrawNode += OnDrawNode;
			FTreeView.BeforeSelect += OnBeforeSelect;
			FTreeView.AfterSelect += OnAfterSelect;
			FTreeView.BeforeExpand += OnBeforeExpand;
			FTreeView.AfterExpand += (s, e) => { var n = e.Node.Tag as TreeListNode; if (n != null) AfterExpand?.Invoke(this, new NodeEventArgs(n)); };
			FTreeView.BeforeCollapse += OnBeforeCollapse;
			FTreeView.AfterCollapse += (s, e) => { var n = e.Node.Tag as TreeListNode; if (n != null) AfterCollapse?.Invoke(this, new NodeEventArgs(n)); };
			FTreeView.AfterCheck += (s, e) => { var n = e.Node.Tag as TreeListNode; if (n != null) AfterCheckNode?.Invoke(this, new NodeEventArgs(n)); };
			FTreeView.AfterLabelEdit += OnAfterLabelEdit;
			FTreeView.SizeChanged += (s, e) => { FHeader.Invalidate(); FTreeView.Invalidate(); };
			FTreeView.KeyDown += (s, e) =>
			{
				OnKeyDown(e);
				if (!e.Handled && e.KeyCode == Keys.F2 && !IsEditing) { ShowEditor(); e.Handled = true; }
			};
			FTreeView.KeyUp += (s, e) => OnKeyUp(e);
			FTreeView.KeyPress += (s, e) => OnKeyPress(e);
			FTreeView.MouseDown += (s, e) => OnMouseDown(ToTreeList(e));
			FTreeView.MouseUp += (s, e) => OnMouseUp(ToTreeList(e));
			FTreeView.MouseMove += (s, e) => OnMouseMove(ToTreeList(e));
			FTreeView.MouseClick += (s, e) => OnMouseClick(ToTreeList(e));
			FTreeView.MouseDoubleClick += (s, e) => OnMouseDoubleClick(ToTreeList(e));
			FTreeView.Click += (s, e) => OnClick(e);
			FTreeView.DoubleClick += (s, e) => OnDoubleClick(e);
			FTreeView.MouseEnter += (s, e) => OnMouseEnter(e);
			FTreeView.MouseLeave += (s, e) => OnMouseLeave(e);
			Controls.Add(FTreeView);
			Controls.Add(FHeader);
			Size = new Size(200, 200);
		}

		internal TreeView TreeView { get { return FTreeView; } }

		public TreeListColumnCollection Columns { get { return FColumns; } }
		public TreeListNodes Nodes { get { return FNodes; } }
		public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
		public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
		public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
		public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
		private ToolTipController FToolTipController;

		/// <summary>The controller that shows the tree list's tool tips; it follows the mouse over the tree list.</summary>
		public ToolTipController ToolTipController
		{
			get { return FToolTipController; }
			set
			{
				if (FToolTipController == value) return;
				if (FToolTipController != null) FToolTipController.RemoveClientControl(this);
				FToolTipController = value;
				if (value != null) value.AddClientControl(this);
			}
		}
		/// <summary>The bar manager that supplies the tree list's context menus.</summary>
		public object MenuManager { get; set; }
		/// <summary>
		/// In this stub, FocusedColumn is only stored. It picks the column that ShowEditor edits
		/// and the cell painted with FocusedCell, but setting it raises no event and repaints
		/// nothing. DevExpress raises FocusedColumnChanged when it changes.
		/// </summary>
		public TreeListColumn FocusedColumn { get; set; }

		/// <summary>The images nodes show (an ImageList or an ImageCollection): ImageIndex, SelectImageIndex for the focused node.</summary>
		public object SelectImageList
		{
			get { return FSelectImageList; }
			set { FSelectImageList = value; FTreeView.ImageList = ToImageList(value); LayoutChanged(); }
		}

		public object StateImageList
		{
			get { return FStateImageList; }
			set { FStateImageList = value; FTreeView.StateImageList = ToImageList(value); }
		}

		/// <summary>
		/// An ImageCollection is copied into a new ImageList when the property is set, with the
		/// first image's size as the list's image size. Images added to the collection later are
		/// not shown until the property is assigned again. DevExpress reads the images from the
		/// collection itself.
		/// </summary>
		private static ImageList ToImageList(object images)
		{
			var list = images as ImageList;
			if (list != null || images == null) return list;
			var collection = images as ImageCollection;
			if (collection == null) return null;
			list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
			var first = collection.Images.Cast<Image>().FirstOrDefault();
			if (first != null) list.ImageSize = first.Size;
			foreach (Image image in collection.Images) list.Images.Add(image);
			return list;
		}

		public void BeginInit() { BeginUpdate(); }
		public void EndInit() { EndUpdate(); }

		public void BeginUpdate()
		{
			if (FUpdateCount++ == 0) FTreeView.BeginUpdate();
		}

		public void EndUpdate()
		{
			if (FUpdateCount > 0 && --FUpdateCount == 0)
			{
				FTreeView.EndUpdate();
				LayoutChanged();
			}
		}

		/// <summary>Shows the tree anew: header, node texts, lines, check boxes.</summary>
		internal void LayoutChanged()
		{
			if (FUpdateCount > 0) return;
			FHeader.Visible = OptionsView.ShowColumns;
			// The tree view has no grid lines between cells. ShowHorzLines or ShowVertLines
			// therefore only turn on its connecting tree lines, whereas DevExpress draws
			// horizontal and vertical lines between rows and columns.
			FTreeView.ShowLines = OptionsView.ShowHorzLines || OptionsView.ShowVertLines || OptionsView.ShowRoot;
			FTreeView.ShowRootLines = OptionsView.ShowRoot;
			FTreeView.ShowPlusMinus = OptionsView.ShowButtons;
			FTreeView.CheckBoxes = OptionsView.ShowCheckBoxes;
			var empty = Appearance.Empty;
			FTreeView.BackColor = empty.Options.UseBackColor && empty.BackColor != Color.Empty ? empty.BackColor : SystemColors.Window;
			foreach (var node in AllNodes()) UpdateTreeNode(node);
			FHeader.Invalidate();
			FTreeView.Invalidate();
		}

		private void UpdateTreeNode(TreeListNode node)
		{
			var first = FColumns.VisibleColumns.FirstOrDefault();
			string text = first == null ? string.Empty : node.GetDisplayText(first);
			if (node.TreeNode.Text != text) node.TreeNode.Text = text;
			int image = node.ImageIndex >= 0 ? node.ImageIndex : node.SelectImageIndex;
			int selected = node.SelectImageIndex >= 0 ? node.SelectImageIndex : image;
			// These image events are raised only when a node is appended, one of its values is
			// set, or the layout is redone. DevExpress raises them as nodes are drawn. Here a
			// handler's answer stays in place until one of those happens. GetSelectImage is asked
			// once for the plain image and once for the focused one.
			if (GetSelectImage != null)
			{
				var e = new GetSelectImageEventArgs(node, image, false);
				GetSelectImage(this, e);
				image = e.NodeImageIndex;
				var f = new GetSelectImageEventArgs(node, selected, true);
				GetSelectImage(this, f);
				selected = f.NodeImageIndex;
			}
			node.TreeNode.ImageIndex = image;
			node.TreeNode.SelectedImageIndex = selected;
			int state = node.StateImageIndex;
			if (GetStateImage != null)
			{
				var e = new GetStateImageEventArgs(node, state);
				GetStateImage(this, e);
				state = e.NodeImageIndex;
			}
			if (state >= 0 || node.TreeNode.StateImageIndex >= 0) node.TreeNode.StateImageIndex = state;
		}

		/// <summary>Every node, depth first.</summary>
		internal IEnumerable<TreeListNode> AllNodes()
		{
			var stack = new Stack<TreeListNode>(FNodes.Reverse());
			while (stack.Count > 0)
			{
				var n = stack.Pop();
				yield return n;
				foreach (var c in n.Nodes.Reverse()) stack.Push(c);
			}
		}

		#region nodes

		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
		{
			return AppendNode(nodeData, parentNode, null);
		}

		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
		{
			var owner = parentNode == null ? FNodes : parentNode.Nodes;
			var node = new TreeListNode(FNextId++, owner) { Tag = tag };
			node.SetData(nodeData);
			FNodesById[node.Id] = node;
			if (parentNode != null) parentNode.RemovePlaceholder();
			owner.AddNode(node);
			UpdateTreeNode(node);
			return node;
		}

		/// <summary>Adds a node under the node with this Id (-1 for a root node).</summary>
		public TreeListNode AppendNode(object nodeData, int parentNodeId)
		{
			return AppendNode(nodeData, FindNodeByID(parentNodeId));
		}

		public TreeListNode AppendNode(object nodeData, int parentNodeId, int imageIndex, int selectImageIndex, int stateImageIndex)
		{
			return AppendNode(nodeData, FindNodeByID(parentNodeId), imageIndex, selectImageIndex, stateImageIndex);
		}

		public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, int imageIndex, int selectImageIndex, int stateImageIndex)
		{
			var node = AppendNode(nodeData, parentNode);
			node.ImageIndex = imageIndex;
			node.SelectImageIndex = selectImageIndex;
			node.StateImageIndex = stateImageIndex;
			UpdateTreeNode(node);
			return node;
		}

		public TreeListNode FindNodeByID(int nodeId)
		{
			TreeListNode node;
			return FNodesById.TryGetValue(nodeId, out node) ? node : null;
		}

		/// <summary>The first node, depth first, that matches; null when none does.</summary>
		public TreeListNode FindNode(Predicate<TreeListNode> match)
		{
			return AllNodes().FirstOrDefault(n => match(n));
		}

		public TreeListNode FindNodeByFieldValue(string fieldName, object value)
		{
			return AllNodes().FirstOrDefault(n => Equals(n.GetValue(fieldName), value));
		}

		/// <summary>Removes a node with its children; the focus moves to a neighbour when it held the focused node.</summary>
		public void DeleteNode(TreeListNode node)
		{
			if (node == null || node.Owner == null) return;
			bool hadFocus = FFocusedNode == node || (FFocusedNode != null && FFocusedNode.HasAsParent(node));
			TreeListNode next = hadFocus ? (node.NextNode ?? node.PrevNode ?? node.ParentNode) : null;
			foreach (var n in new[] { node }.Concat(node.Nodes.SelectMany(Descendants))) FNodesById.Remove(n.Id);
			FSettingSelection = true;
			try { node.Owner.RemoveNode(node); }
			finally { FSettingSelection = false; }
			if (hadFocus) SetFocusedNode(next, false);
			else SelectTreeNode(FFocusedNode);
		}

		private static IEnumerable<TreeListNode> Descendants(TreeListNode node)
		{
			return new[] { node }.Concat(node.Nodes.SelectMany(Descendants));
		}

		public void ClearNodes()
		{
			BeginUpdate();
			try
			{
				FSettingSelection = true;
				try { foreach (var n in FNodes.ToList()) FNodes.RemoveNode(n); }
				finally { FSettingSelection = false; }
				FNodesById.Clear();
				FNextId = 0;
				SetFocusedNode(null, false);
			}
			finally { EndUpdate(); }
		}

		/// <summary>The record a node shows: the data it was appended with, or its item of the data source.</summary>
		public object GetDataRecordByNode(TreeListNode node)
		{
			return node == null ? null : node.DataRecord;
		}

		public TreeListNode GetNodeByVisibleIndex(int visibleIndex)
		{
			return VisibleNodes().ElementAtOrDefault(visibleIndex);
		}

		public int GetVisibleIndexByNode(TreeListNode node)
		{
			int i = 0;
			foreach (var n in VisibleNodes()) { if (n == node) return i; i++; }
			return -1;
		}

		private IEnumerable<TreeListNode> VisibleNodes()
		{
			for (var t = FTreeView.Nodes.Count > 0 ? FTreeView.Nodes[0] : null; t != null; t = t.NextVisibleNode)
				if (t.Tag is TreeListNode) yield return (TreeListNode)t.Tag;
		}

		public void ExpandAll()
		{
			foreach (var n in FNodes) n.ExpandAll();
		}

		public void CollapseAll()
		{
			FTreeView.CollapseAll();
		}

		internal void OnNodeValueChanged(TreeListNode node, int columnIndex)
		{
			UpdateTreeNode(node);
			if (node.TreeNode.TreeView != null && FUpdateCount == 0) FTreeView.Invalidate(node.TreeNode.Bounds.IsEmpty ? FTreeView.ClientRectangle : new Rectangle(0, node.TreeNode.Bounds.Y, FTreeView.ClientSize.Width, node.TreeNode.Bounds.Height));
		}

		internal void OnNodeVisibilityChanged(TreeListNode node)
		{
			if (!node.Visible) node.TreeNode.Remove();
			else if (node.Owner != null) node.Owner.ShowNode(node);
		}

		#endregion

		#region focus

		/// <summary>The focused node; setting it raises BeforeFocusNode (which may refuse) and FocusedNodeChanged.</summary>
		public TreeListNode FocusedNode
		{
			get { return FFocusedNode; }
			set { SetFocusedNode(value, true); }
		}

		private bool SetFocusedNode(TreeListNode node, bool ask)
		{
			if (node == FFocusedNode) return true;
			if (ask && BeforeFocusNode != null)
			{
				var e = new BeforeFocusNodeEventArgs(FFocusedNode, node);
				BeforeFocusNode(this, e);
				if (!e.CanFocus) { SelectTreeNode(FFocusedNode); return false; }
			}
			var old = FFocusedNode;
			FFocusedNode = node;
			SelectTreeNode(node);
			FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
			FTreeView.Invalidate();
			return true;
		}

		private void SelectTreeNode(TreeListNode node)
		{
			FSettingSelection = true;
			try
			{
				if (node != null && node.TreeNode.TreeView != null) node.TreeNode.EnsureVisible();
				FTreeView.SelectedNode = node == null ? null : node.TreeNode;
			}
			finally { FSettingSelection = false; }
		}

		private void OnBeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			if (FSettingSelection) return;
			var node = e.Node == null ? null : e.Node.Tag as TreeListNode;
			if (node == null) { e.Cancel = true; return; }
			if (BeforeFocusNode == null) return;
			var args = new BeforeFocusNodeEventArgs(FFocusedNode, node);
			BeforeFocusNode(this, args);
			e.Cancel = !args.CanFocus;
		}

		private void OnAfterSelect(object sender, TreeViewEventArgs e)
		{
			if (FSettingSelection) return;
			var node = e.Node == null ? null : e.Node.Tag as TreeListNode;
			if (node == FFocusedNode) return;
			var old = FFocusedNode;
			FFocusedNode = node;
			FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
			FTreeView.Invalidate();
		}

		private void OnBeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			var node = e.Node.Tag as TreeListNode;
			if (node == null) return;
			if (BeforeExpand != null)
			{
				var args = new BeforeExpandEventArgs(node);
				BeforeExpand(this, args);
				e.Cancel = !args.CanExpand;
			}
			if (node.Nodes.Count > 0) node.RemovePlaceholder();
		}

		private void OnBeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			var node = e.Node.Tag as TreeListNode;
			if (node == null || BeforeCollapse == null) return;
			var args = new BeforeCollapseEventArgs(node);
			BeforeCollapse(this, args);
			e.Cancel = !args.CanCollapse;
		}

		#endregion

		#region sorting

		public void BeginSort() { FSortLock++; }

		public void EndSort()
		{
			if (FSortLock > 0 && --FSortLock == 0) SortNodes();
		}

		/// <summary>Drops every column's sort; nodes go back to the order they were added in.</summary>
		public void ClearSorting()
		{
			foreach (var c in FColumns) c.SortOrder = SortOrder.None;
			SortNodes();
		}

		/// <summary>Orders each level's nodes by the sorted columns, else by the order they were added in.</summary>
		public void SortNodes()
		{
			var sorted = FColumns.Where(c => c.SortOrder != SortOrder.None).ToList();
			BeginUpdate();
			FSettingSelection = true;
			try { SortLevel(FNodes, sorted); }
			finally
			{
				FSettingSelection = false;
				EndUpdate();
			}
			SelectTreeNode(FFocusedNode);
		}

		private void SortLevel(TreeListNodes nodes, List<TreeListColumn> sorted)
		{
			var ordered = nodes.ToList();
			ordered.Sort((a, b) =>
			{
				foreach (var c in sorted)
				{
					int r = DevExpress.XtraGrid.Views.Base.ColumnView.CompareValues(a.GetValue(c), b.GetValue(c));
					if (r != 0) return c.SortOrder == SortOrder.Descending ? -r : r;
				}
				return a.Id.CompareTo(b.Id);
			});
			var expanded = ordered.Where(n => n.Expanded).ToList();
			foreach (var n in ordered) nodes.RemoveNode(n);
			foreach (var n in ordered)
			{
				nodes.AddNode(n);
				SortLevel(n.Nodes, sorted);
				if (expanded.Contains(n)) n.Expanded = true;
			}
		}

		#endregion

		#region data source

		public string KeyFieldName { get; set; } = "ID";
		public string ParentFieldName { get; set; } = "ParentID";
		public object RootValue { get; set; } = 0;

		/// <summary>A list (or table) to build the nodes from: one node per item, nested by KeyFieldName and ParentFieldName where the items have them.</summary>
		public object DataSource
		{
			get { return FDataSource; }
			// The nodes are built once, when DataSource is assigned. Later changes to the list or
			// table are not reflected until the property is set again, whereas DevExpress follows
			// changes that a bound list reports.
			set { FDataSource = value; BuildFromDataSource(); }
		}

		private void BuildFromDataSource()
		{
			ClearNodes();
			if (FDataSource == null) return;
			var list = ListBindingHelper.GetList(FDataSource) as IList;
			if (list == null) return;
			var props = ListBindingHelper.GetListItemProperties(list);
			var key = props.Find(KeyFieldName, true);
			var parent = props.Find(ParentFieldName, true);
			BeginUpdate();
			try
			{
				if (Columns.Count == 0)
					foreach (PropertyDescriptor p in props)
						if (p != key && p != parent) Columns.AddVisible(p.Name).Caption = p.DisplayName;
				var byKey = new Dictionary<object, TreeListNode>();
				var pending = new List<Tuple<object, object>>();
				foreach (object item in list)
				{
					object k = key == null ? null : key.GetValue(item);
					object pk = parent == null ? null : parent.GetValue(item);
					pending.Add(Tuple.Create(item, pk));
					var node = AppendNode(item, null);
					if (k != null && !(k is DBNull)) byKey[k] = node;
				}
				if (key != null && parent != null)
				{
					var nodes = FNodes.ToList();
					for (int i = 0; i < nodes.Count; i++)
					{
						object pk = pending[i].Item2;
						TreeListNode p;
						if (pk == null || pk is DBNull || Equals(pk, RootValue) || !byKey.TryGetValue(pk, out p) || p == nodes[i]) continue;
						FNodes.RemoveNode(nodes[i]);
						p.Nodes.AddNode(nodes[i]);
					}
				}
			}
			finally { EndUpdate(); }
		}

		/// <summary>The value of a field of a record (a bound item, a DataRow or DataRowView).</summary>
		internal object GetRecordValue(object record, string fieldName)
		{
			if (record == null || string.IsNullOrEmpty(fieldName) || record is object[]) return null;
			var row = record as DataRow ?? (record as DataRowView)?.Row;
			if (row != null) return row.Table.Columns.Contains(fieldName) ? row[fieldName] : null;
			var prop = TypeDescriptor.GetProperties(record).Find(fieldName, true);
			return prop == null ? null : prop.GetValue(record);
		}

		#endregion

		#region editing

		/// <summary>Opens the in-place editor of the focused node's first column, when the tree list is editable.</summary>
		public void ShowEditor()
		{
			if (!OptionsBehavior.Editable || OptionsBehavior.ReadOnly || FFocusedNode == null || FFocusedNode.TreeNode.TreeView == null) return;
			var column = EditColumn;
			if (column == null || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly) return;
			// The stub edits with the tree view's own label text box over the node's text, which
			// shows the first visible column. DevExpress opens the column's repository editor
			// inside the cell. The repository editor made here is never shown and only carries the
			// text. The value stored through SetValue is therefore that text, not a typed editor
			// value.
			FTreeView.LabelEdit = true;
			FFocusedNode.TreeNode.BeginEdit();
			// The column's editor (what its repository item's handlers get as sender) holds the text being edited.
			FInPlaceEditor = column.ColumnEdit == null ? null : column.ColumnEdit.CreateEditor();
			if (FInPlaceEditor != null)
			{
				FInPlaceEditor.Text = FFocusedNode.TreeNode.Text;
				column.ColumnEdit.RaiseEnter(FInPlaceEditor, EventArgs.Empty);
			}
			ShownEditor?.Invoke(this, EventArgs.Empty);
		}

		private TreeListColumn EditColumn { get { return FocusedColumn ?? FColumns.VisibleColumns.FirstOrDefault(); } }

		/// <summary>Closes the editor, keeping what was entered when it is valid.</summary>
		public void CloseEditor()
		{
			if (FFocusedNode != null && FFocusedNode.TreeNode.IsEditing) FFocusedNode.TreeNode.EndEdit(false);
		}

		public void HideEditor()
		{
			if (FFocusedNode != null && FFocusedNode.TreeNode.IsEditing) FFocusedNode.TreeNode.EndEdit(true);
		}

		public bool IsEditing { get { return FFocusedNode != null && FFocusedNode.TreeNode.IsEditing; } }

		private DevExpress.XtraEditors.BaseEdit FInPlaceEditor;

		private void OnAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			FTreeView.LabelEdit = false;
			var node = e.Node.Tag as TreeListNode;
			e.CancelEdit = true;
			if (node == null || e.Label == null) { HiddenEditor?.Invoke(this, EventArgs.Empty); return; }
			if (FInPlaceEditor != null) FInPlaceEditor.Text = e.Label;
			var args = new BaseContainerValidateEditorEventArgs(e.Label);
			ValidatingEditor?.Invoke(this, args);
			if (FInPlaceEditor != null && args.Valid) args.Value = FInPlaceEditor.Text;
			if (!args.Valid)
			{
				var error = new InvalidValueExceptionEventArgs(args.ErrorText, new Exception(args.ErrorText), args.Value);
				InvalidValueException?.Invoke(this, error);
				if (error.ExceptionMode == ExceptionMode.DisplayError)
					MessageBox.Show(this, error.ErrorText, error.WindowCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				else if (error.ExceptionMode == ExceptionMode.ThrowException)
					throw error.Exception;
				HiddenEditor?.Invoke(this, EventArgs.Empty);
				return;
			}
			var column = EditColumn;
			if (column != null) node.SetValue(column, args.Value);
			HiddenEditor?.Invoke(this, EventArgs.Empty);
		}

		#endregion

		#region painting and hit testing

		/// <summary>The left edge and width of each visible column in the tree view's coordinates.</summary>
		private List<KeyValuePair<TreeListColumn, Rectangle>> ColumnBounds(int height)
		{
			var result = new List<KeyValuePair<TreeListColumn, Rectangle>>();
			var visible = FColumns.VisibleColumns;
			if (visible.Count == 0) return result;
			int total = Math.Max(1, visible.Sum(c => c.Width));
			int width = FTreeView.ClientSize.Width;
			int x = 0;
			for (int i = 0; i < visible.Count; i++)
			{
				// Columns are laid out from the client area's left edge with no scroll offset.
				// With AutoWidth off, columns wider than the client area are cut off. DevExpress
				// scrolls the columns horizontally instead.
				int w = OptionsView.AutoWidth ? (i == visible.Count - 1 ? width - x : visible[i].Width * width / total) : visible[i].Width;
				result.Add(new KeyValuePair<TreeListColumn, Rectangle>(visible[i], new Rectangle(x, 0, Math.Max(0, w), height)));
				x += w;
			}
			return result;
		}

		private void OnHeaderPaint(object sender, PaintEventArgs e)
		{
			var app = new AppearanceObject { BackColor = SystemColors.Control, ForeColor = SystemColors.ControlText };
			DevExpress.XtraGrid.ViewPresenterAccess.Merge(app, Appearance.HeaderPanel);
			using (var cache = new GraphicsCache(e.Graphics))
			{
				app.FillRectangle(cache, FHeader.ClientRectangle);
				foreach (var pair in ColumnBounds(FHeader.Height))
				{
					var r = pair.Value;
					var ca = new AppearanceObject(app);
					DevExpress.XtraGrid.ViewPresenterAccess.Merge(ca, pair.Key.AppearanceHeader);
					// Header cells show only the caption. There is no sort glyph, and clicks or
					// drags on the header do nothing, unlike DevExpress column headers.
					ca.DrawString(cache, pair.Key.GetCaption(), Rectangle.Inflate(r, -3, 0));
					e.Graphics.DrawLine(SystemPens.ControlDark, r.Right - 1, 2, r.Right - 1, r.Bottom - 3);
				}
				e.Graphics.DrawLine(SystemPens.ControlDark, 0, FHeader.Height - 1, FHeader.Width, FHeader.Height - 1);
			}
		}

		private void OnDrawNode(object sender, DrawTreeNodeEventArgs e)
		{
			var node = e.Node.Tag as TreeListNode;
			if (node == null || e.Bounds.IsEmpty) return;
			bool focused = node == FFocusedNode;
			bool hasFocus = FTreeView.Focused;
			int index = OptionsView.EnableAppearanceEvenRow || OptionsView.EnableAppearanceOddRow ? GetVisibleIndexByNode(node) : 0;
			using (var cache = new GraphicsCache(e.Graphics))
			{
				var row = new AppearanceObject { BackColor = FTreeView.BackColor, ForeColor = SystemColors.WindowText, Font = FTreeView.Font };
				DevExpress.XtraGrid.ViewPresenterAccess.Merge(row, Appearance.Row);
				if (OptionsView.EnableAppearanceEvenRow && index % 2 == 1) DevExpress.XtraGrid.ViewPresenterAccess.Merge(row, Appearance.EvenRow);
				if (OptionsView.EnableAppearanceOddRow && index % 2 == 0) DevExpress.XtraGrid.ViewPresenterAccess.Merge(row, Appearance.OddRow);
				if (focused && OptionsSelection.EnableAppearanceFocusedRow)
				{
					var sel = hasFocus ? Appearance.FocusedRow : Appearance.HideSelectionRow;
					row.BackColor = sel.Options.UseBackColor && sel.BackColor != Color.Empty ? sel.BackColor : (hasFocus ? SystemColors.Highlight : SystemColors.ControlLight);
					row.ForeColor = sel.Options.UseForeColor && sel.ForeColor != Color.Empty ? sel.ForeColor : (hasFocus ? SystemColors.HighlightText : SystemColors.ControlText);
					if (sel.Options.UseFont) row.Font = sel.GetFont();
				}
				var columns = ColumnBounds(e.Bounds.Height);
				if (columns.Count == 0) return;
				for (int i = 0; i < columns.Count; i++)
				{
					var column = columns[i].Key;
					var r = columns[i].Value;
					int left = i == 0 ? e.Bounds.X : r.X;
					var bounds = new Rectangle(left, e.Bounds.Y, Math.Max(0, r.Right - left), e.Bounds.Height);
					if (bounds.Width <= 0) continue;
					var app = new AppearanceObject(row);
					DevExpress.XtraGrid.ViewPresenterAccess.Merge(app, column.AppearanceCell);
					if (focused && hasFocus && OptionsSelection.EnableAppearanceFocusedCell && column == EditColumn)
						DevExpress.XtraGrid.ViewPresenterAccess.Merge(app, Appearance.FocusedCell);
					object value = node.GetValue(column);
					var args = new CustomDrawNodeCellEventArgs(cache, bounds, app, node, column, value, node.GetDisplayText(column), focused);
					CustomDrawNodeCell?.Invoke(this, args);
					if (args.Handled) continue;
					app.FillRectangle(cache, bounds);
					app.DrawString(cache, args.CellText ?? string.Empty, Rectangle.Inflate(bounds, -2, 0));
				}
			}
		}

		private MouseEventArgs ToTreeList(MouseEventArgs e)
		{
			var p = PointToClient(FTreeView.PointToScreen(e.Location));
			return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
		}

		/// <summary>What lies at a point of the tree list's client area.</summary>
		public TreeListHitInfo CalcHitInfo(Point pt)
		{
			var info = new TreeListHitInfo(pt);
			var p = FTreeView.PointToClient(PointToScreen(pt));
			if (FHeader.Visible && FHeader.Bounds.Contains(pt))
			{
				info.HitInfoType = HitInfoType.ColumnPanel;
				foreach (var pair in ColumnBounds(FHeader.Height))
					if (pt.X >= pair.Value.Left && pt.X < pair.Value.Right) { info.Column = pair.Key; info.HitInfoType = HitInfoType.Column; }
				return info;
			}
			if (!FTreeView.ClientRectangle.Contains(p)) { info.HitInfoType = HitInfoType.None; return info; }
			var hit = FTreeView.HitTest(p);
			info.Node = hit.Node == null ? null : hit.Node.Tag as TreeListNode;
			if (info.Node == null) { info.HitInfoType = HitInfoType.Empty; return info; }
			switch (hit.Location)
			{
				case TreeViewHitTestLocations.PlusMinus: info.HitInfoType = HitInfoType.Button; break;
				case TreeViewHitTestLocations.Image: info.HitInfoType = HitInfoType.SelectImage; break;
				case TreeViewHitTestLocations.StateImage: info.HitInfoType = HitInfoType.StateImage; break;
				case TreeViewHitTestLocations.Indent: info.HitInfoType = HitInfoType.RowIndent; break;
				default: info.HitInfoType = HitInfoType.Cell; break;
			}
			if (info.HitInfoType == HitInfoType.Cell)
				foreach (var pair in ColumnBounds(1))
					if (p.X >= pair.Value.Left && p.X < pair.Value.Right) info.Column = pair.Key;
			if (info.HitInfoType == HitInfoType.Cell && info.Column == null) info.Column = FColumns.VisibleColumns.FirstOrDefault();
			return info;
		}

		#endregion
	}
}

namespace DevExpress.XtraTreeList
{
	public partial class TreeList
	{
		private readonly DevExpress.XtraEditors.Repository.RepositoryItemCollection FRepositoryItems = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();

		/// <summary>The editor settings the tree list's columns use.</summary>
		public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get { return FRepositoryItems; } }
	}
}
