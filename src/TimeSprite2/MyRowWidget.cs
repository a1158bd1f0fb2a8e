/*
 * A row widget that only passes its panel and row to the base row widget.
 */
namespace TimeSprite2
{
	using Infralution.Controls.VirtualTree;
	using System.Drawing.Design;
	using System.Windows.Forms.Design;
	using System.Windows.Forms;

	public class MyRowWidget : RowWidget
	{
		public MyRowWidget(PanelWidget panelWidget, Row row)
			: base(panelWidget, row)
		{
		}
	}
}
