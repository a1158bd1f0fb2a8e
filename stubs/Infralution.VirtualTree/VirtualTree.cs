// Stand-in for Infralution's VirtualTree: a plain tree control with only the members that
// TimeSprite2 calls, written from those callers. It edits one cell at a time in a TextBox
// and draws no rows.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infralution.Controls.VirtualTree
{
	public class Row
	{
	}

	public class Column
	{
	}

	public class PanelWidget
	{
		private VirtualTree tree;

		internal PanelWidget(VirtualTree tree)
		{
			this.tree = tree;
		}

		public VirtualTree Tree
		{
			get
			{
				return tree;
			}
		}
	}

	public class RowWidget
	{
		private PanelWidget panelWidget;

		public RowWidget(PanelWidget panelWidget, Row row)
		{
			this.panelWidget = panelWidget;
		}

		public VirtualTree Tree
		{
			get
			{
				return panelWidget.Tree;
			}
		}
	}

	public class CellWidget
	{
		private RowWidget rowWidget;
		internal Control editorControl;

		public CellWidget(RowWidget rowWidget, Column column)
		{
			this.rowWidget = rowWidget;
		}

		public VirtualTree Tree
		{
			get
			{
				return rowWidget.Tree;
			}
		}

		public bool Editing
		{
			get
			{
				return editorControl != null;
			}
		}

		public Control EditorControl
		{
			get
			{
				return editorControl;
			}
		}

		public virtual void StartEdit()
		{
			TextBox tb = new TextBox();
			tb.Multiline = true;
			editorControl = tb;
			Tree.SuspendLayout();
			Tree.Controls.Add(tb);
			Tree.ResumeLayout(false);
			Tree.editWidget = this;
			tb.Focus();
		}

		public virtual int GetOptimalHeight(Graphics graphics)
		{
			int rv;
			rv = (int)Math.Ceiling(Tree.Font.GetHeight(graphics));
			return rv;
		}
	}

	public class VirtualTree : Control
	{
		private PanelWidget panelWidget;
		internal CellWidget editWidget;

		public VirtualTree()
		{
			panelWidget = new PanelWidget(this);
		}

		protected virtual CellWidget CreateCellWidget(RowWidget rowWidget, Column column)
		{
			CellWidget retval = new CellWidget(rowWidget, column);
			return retval;
		}

		/// <summary>
		/// Stands for the click that starts editing a cell: ends any edit in progress, then
		/// makes the row and cell widgets and starts editing the cell. It does not lay out.
		/// </summary>
		public CellWidget EditCell(Row row, Column column)
		{
			CellWidget retval;
			CompleteEdit();
			retval = CreateCellWidget(new RowWidget(panelWidget, row), column);
			retval.StartEdit();
			return retval;
		}

		public virtual bool CompleteEdit()
		{
			bool retval = editWidget != null;
			if (retval)
			{
				SuspendLayout();
				Controls.Remove(editWidget.editorControl);
				ResumeLayout(false);
				editWidget.editorControl.Dispose();
				editWidget.editorControl = null;
				editWidget = null;
			}
			return retval;
		}

		protected virtual bool ProcessEditEnterCmdKey(Keys modifiers)
		{
			return true;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			bool retval;
			if (editWidget != null && (keyData & Keys.KeyCode) == Keys.Enter)
			{
				retval = ProcessEditEnterCmdKey(keyData & Keys.Modifiers);
				if (retval)
				{
					CompleteEdit();
				}
			}
			else
			{
				retval = base.ProcessCmdKey(ref msg, keyData);
			}
			return retval;
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			if (editWidget != null)
			{
				using (Graphics g = CreateGraphics())
				{
					editWidget.EditorControl.SetBounds(0, 0, Width, editWidget.GetOptimalHeight(g));
				}
			}
		}
	}
}
