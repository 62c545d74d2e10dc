/*
 * Provides a ListBox that raises its selection event only when the selected object changes, and
 * holds extra selection state for its host.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ScenarioInfoClientService.PCScenarioService;
using Resource;

namespace ScenarioEditorControls
{
    public class StepListBox : System.Windows.Forms.ListBox
    {
        private bool _isLastSelect = false;

        [Browsable(true)]
        public delegate void LastSelectChanged(object sender);
        [Browsable(true)]
        public event LastSelectChanged lastSelectChanged;

        public bool isLastSelect
        {
            get { return _isLastSelect; }
            // The setter raises lastSelectChanged on every assignment, even when the value does
            // not change.
            set { _isLastSelect = value; if (this.lastSelectChanged != null) { this.lastSelectChanged(this); } }
        }
        public int lastItemBottom { get; set;}

        public ScenarioItem selectedScenarioItem { get; set; } 


        private object lastSelectedItem;
        /// <summary>
        /// Items are compared by reference; choosing the same object again skips the base call, so
        /// no SelectedIndexChanged handler runs.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (this.lastSelectedItem == this.SelectedItem)
            {
                return;
            }
            this.lastSelectedItem = this.SelectedItem;
            base.OnSelectedIndexChanged(e);
        }


        public StepListBox()
        {
        }


    }
}
