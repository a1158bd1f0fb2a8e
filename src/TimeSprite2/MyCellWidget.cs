/*
 * A tree cell that grows taller while a text box editor is open: StartEdit forces a layout pass,
 * and that pass asks GetOptimalHeight for the larger height.
 */
using System;
using Infralution.Controls.VirtualTree;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace TimeSprite2
{
    public class MyCellWidget : CellWidget
    {
        public MyCellWidget(RowWidget rowWidget, Column column)
            : base(rowWidget, column)
        {
        }

        public override int GetOptimalHeight(System.Drawing.Graphics graphics)
        {
            int textHeight = base.GetOptimalHeight(graphics);

            if (!this.Editing)
                return textHeight;

            // If we are editing a text box the height should grow.
            TextBox tb = this.EditorControl as TextBox;

            if (tb != null)
            {
                // The height is four text-box lines or the text height, whichever is larger; for
                // example, a PreferredHeight of 20 gives at least 80 pixels.
                return Math.Max(textHeight, tb.PreferredHeight * 4);
            }

            return textHeight;
        }

        public override void StartEdit()
        {
            base.StartEdit();
            this.Tree.PerformLayout();
        }
    }
}
