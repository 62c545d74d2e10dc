/*
 * Wraps a toggle switch, a warning label and a warning image in one user control; the host reads
 * and writes the switch through GetOnOffValue and SetOnOffValue and subscribes to valueChange,
 * which receives "On" or "Off" each time the switch's ValueChanged event fires.
 */
using net.beltero.pc.scenarioeditorUtils;
using System.Drawing;
using System.Windows.Forms;

namespace EventBlockUserInputActionControl
{
    public partial class BlockUserInputControl : UserControl
    {
        /// <summary>
        /// Host callback; when null, switch changes notify no one.
        /// </summary>
        public ValueChangeDelegate valueChange;

        //Ok Event
        public delegate void ValueChangeDelegate(string description);

        public BlockUserInputControl()
        {
            InitializeComponent();
            SsSkin.setStyle(this, null);
        }

        /// <summary>
        /// 다국어 텍스트 설정
        /// </summary>
        public void SetLocaleText()
        {

        }

        // 생성자 이후에 데이터만 교체하여 컨텐츠변경
        public void InitializeInputControl()
        {
            this.radLabel1.Text = "Block User Input";
        }

        public bool GetOnOffValue()
        {
            return this.radToggleSwitch1.Value;
        }

        public void SetOnOffValue(bool bOn)
        {
            this.radToggleSwitch1.Value = bOn;
        }

        private void radToggleSwitch1_ValueChanged(object sender, System.EventArgs e)
        {
            valueChange?.Invoke(this.radToggleSwitch1.Value ? "On" : "Off");
        }

        public void SetWarningText(string text)
        {
            lbl_WarningBlockUserInput.Text = text;
        }

        public void SetWarningImage(Bitmap bmp)
        {
            // Keeps its own copy of the bitmap, so the caller may dispose or reuse the one it
            // passed.
            pbox_WarningBlockInput.Image = (Bitmap)bmp.Clone();
        }
    }
}
