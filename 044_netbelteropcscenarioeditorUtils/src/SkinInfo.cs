// Cell styles of the editor's data grids, in the colours and font of SsSkin (the site-variable grid of 010 uses them).
using System.Windows.Forms;

namespace net.beltero.pc.scenarioeditorUtils.SscpUtils
{
    public static class SkinInfo
    {
        public static DataGridViewCellStyle datagridCellStyle = new DataGridViewCellStyle
        {
            BackColor = SsSkin.listBoxBackColor,
            ForeColor = SsSkin.ListitemFontColor,
            SelectionBackColor = SsSkin.selectedListItemColor,
            SelectionForeColor = SsSkin.ListitemFontColor,
            Font = SsSkin.getFont(SsSkin.FontType.Normal)
        };

        public static DataGridViewCellStyle datagridHeaderStyle = new DataGridViewCellStyle
        {
            BackColor = SsSkin.panelBackColor,
            ForeColor = SsSkin.titleLabelFontColor,
            Font = SsSkin.getFont(SsSkin.FontType.Normal)
        };
    }
}
