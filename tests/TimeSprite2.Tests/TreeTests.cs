/*
 * Drives tree controls through EditCell, CompleteEdit, a simulated Enter key and reflective
 * OnMouseDown calls. The tests check the editor's size and parent, that Enter keeps the edit open,
 * the layout count and the context menu popups.
 */
using System.Reflection;
using System.Windows.Forms;
using Infralution.Controls.VirtualTree;
using TimeSprite2;
using Xunit;

namespace TimeSprite2.Tests
{
	public class TreeTests
	{
		private const int WM_KEYDOWN = 0x100;

		[Fact]
		public void EditedCellGrowsToFourLinesAndEnterStaysInEditor()
		{
			using (MyTree tree = new MyTree())
			{
				tree.SetBounds(0, 0, 300, 200);
				CellWidget cell = tree.EditCell(new Row(), new Column());
				Assert.IsType<MyCellWidget>(cell);
				TextBox editor = Assert.IsType<TextBox>(cell.EditorControl);
				Assert.True(cell.Editing);
				Assert.Same(tree, editor.Parent);
				// The test expects the editor to be four text lines high and as wide as the tree.
				Assert.Equal(editor.PreferredHeight * 4, editor.Height);
				Assert.Equal(300, editor.Width);

				// This key-down for Enter is sent through the editor's preprocessing, so the
				// tree's command-key handling sees it; the edit must still be open afterwards.
				Message enter = Message.Create(editor.Handle, WM_KEYDOWN, (System.IntPtr)(int)Keys.Enter, System.IntPtr.Zero);
				editor.PreProcessMessage(ref enter);
				Assert.True(cell.Editing);

				int layouts = 0;
				tree.Layout += delegate { layouts++; };
				Assert.True(tree.CompleteEdit());
				// Finishing the edit is expected to raise exactly one Layout event and to leave
				// the tree with no child controls.
				Assert.Equal(1, layouts);
				Assert.False(cell.Editing);
				Assert.Null(cell.EditorControl);
				Assert.Empty(tree.Controls);
			}
		}

		[Fact]
		public void CellThatIsNotEditingKeepsOneLineAndCompleteEditWithoutEditIsFalse()
		{
			using (MyTree tree = new MyTree())
			{
				// With no edit open, CompleteEdit has nothing to remove and returns false.
				Assert.False(tree.CompleteEdit());
				CellWidget cell = tree.EditCell(new Row(), new Column());
				tree.CompleteEdit();
				using (System.Drawing.Graphics g = tree.CreateGraphics())
				{
					Assert.Equal((int)System.Math.Ceiling(tree.Font.GetHeight(g)), cell.GetOptimalHeight(g));
				}
			}
		}

		[Fact]
		public void RightMouseDownShowsContextMenu()
		{
			// OnMouseDown is protected, so it is reached through reflection.
			MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
			using (CustomTree tree = new CustomTree())
			{
				// A right click before any ContextMenu is set must not throw.
				onMouseDown.Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });

				int shown = 0;
				tree.ContextMenu = new ContextMenu();
				tree.ContextMenu.Popup += delegate { shown++; };
				// A left click must not pop up the menu; the right click that follows should pop
				// it up once.
				onMouseDown.Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
				Assert.Equal(0, shown);
				onMouseDown.Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0) });
				Assert.Equal(1, shown);
			}
		}
	}
}
