/*
 * Combo box column that shows the raw cell value when the lookup finds no match.
 */
using Telerik.WinControls.UI;

namespace CommonComponent
{
    public class SSGridViewComboBoxColumn : GridViewComboBoxColumn
    {
        public SSGridViewComboBoxColumn():base()
        {
        }

        public SSGridViewComboBoxColumn(string fieldName) : base(fieldName)
        {
        }

        /// <summary>
        /// A cell value of 7 with no lookup match yields 7 instead of null, so the cell still
        /// displays it.
        /// </summary>
        public override object GetLookupValue(object cellValue)
        {
            object obj = base.GetLookupValue(cellValue);
            if (obj == null)
            {
                return cellValue;
            }
            return obj;
        }
    }
}
