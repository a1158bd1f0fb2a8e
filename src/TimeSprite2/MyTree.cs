namespace TimeSprite2
{
	using Infralution.Controls.VirtualTree;
	using System.Windows.Forms;
	using System.ComponentModel;


	/// <summary>
	/// Tree control that builds its cells as MyCellWidget and never accepts an edit on Enter.
	/// </summary>
	public class MyTree : TimeSprite2.CustomTree
	{
		private System.ComponentModel.Container components = null;

		public MyTree()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This method is invoked from the constructor to initialize all of your controls to the system default (or blank if you prefer).
		/// DO NOT modify this method's contents with your code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}

		/// <summary>
		/// This method is invoked when we are trying to cancel or finish editing the cell.
		/// </summary>
		/// <remarks>
		/// It is passed the state of the modifier keys and can return true to cause the
		/// entry contents to be accepted and editing to be completed instead of the
		/// default behaviour.
		/// </remarks>
		/// <param name="modifiers">State of the modifier keys</param>
		/// <returns>false if editing is to be cancelled, true if editing is to be accepted.</returns>
		protected override bool ProcessEditEnterCmdKey(Keys modifiers)
		{
			// False whatever modifier keys are held, so Enter never completes an edit through this
			// override.
			bool retval = false;
			return retval;
		}

		protected override CellWidget CreateCellWidget(RowWidget rowWidget, Column column)
		{
			CellWidget retval = new MyCellWidget(rowWidget,column);

			return retval;
		}
		
		public override bool CompleteEdit()
		{
			bool retval;

			// The base call ends the edit before the layout pass below runs, and its result is
			// passed back unchanged.
			retval = base.CompleteEdit();
			// The treeview should be getting refreshed  - but it isn't - FORCE the issue
			this.PerformLayout();
			return retval;
		}
	}
}
