/*
 * A tree control that, after the base mouse-down handling, pops up its context menu at the cursor
 * on a right-click.
 */
namespace TimeSprite2
{
	using Infralution.Controls.VirtualTree;
	using System.Windows.Forms;
	using System.Drawing;


	public class CustomTree : VirtualTree
	{
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			if (e.Button == MouseButtons.Right && ContextMenu != null)
			{
				Point pt = new Point(e.X,e.Y);
				this.ContextMenu.Show(this,pt);
			}
		}
	}
}
