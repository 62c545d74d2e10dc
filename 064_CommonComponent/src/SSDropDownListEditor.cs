/*
 * Grid dropdown editor that keeps free-typed text: Value falls back to the element's text when the
 * underlying value is empty, and unmatched assigned values are written into the text box.
 */
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace CommonComponent
{
    public class SSDropDownListEditor : RadDropDownListEditor
    {
        public override object Value
        {
            get
            {
                object value = base.Value;
                // A null or empty-string value returns whatever text the element currently shows.
                if (value == null || string.IsNullOrEmpty(value.ToString()))
                {
                    return (EditorElement as RadDropDownListElement).Text;
                }
                return value;
            }
            set
            {
                base.Value = value;
                RadDropDownListElement editor = EditorElement as RadDropDownListElement;
                // SelectedValue staying null after assignment means no list item took the value,
                // so the raw text is displayed instead.
                if (editor.SelectedValue == null && value != null)
                    editor.TextBox.TextBoxItem.Text = value.ToString();
            }
        }

        public override void BeginEdit()
        {
            base.BeginEdit();
            (EditorElement as RadDropDownListElement).DropDownStyle = RadDropDownStyle.DropDownList;
        }
    }
}
