/*
 * Overrides WndProc to swallow message 0x203 when the cursor is over a node's state image,
 * returning zero without calling the base. That message elsewhere, and every other message, goes
 * to base.WndProc.
 */
using System;
using System.Windows.Forms;

namespace CommonComponent
{
    // チェックボックスのチェック設定時にStateImageがダブルクリックで誤動作するためStateImageのダブルクリックを無効化
    public class SSTreeView : TreeView
    {
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x203)
            {
                System.Drawing.Point pos = this.PointToClient(System.Windows.Forms.Cursor.Position);
                if (this.HitTest(pos).Location == TreeViewHitTestLocations.StateImage)
                {
                    m.Result = IntPtr.Zero;
                    return;
                }
                base.WndProc(ref m);
            }
            else
            {
                base.WndProc(ref m);
            }
        }

    }
}
