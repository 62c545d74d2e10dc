/*
 * Declares a click-handler delegate and a drop-position record made of a control index and a
 * before flag.
 */
using System;
using System.Windows.Forms;
using CommonComponent;

namespace ScenarioEditorControls
{
    public delegate void PictureBoxClickEvent(object sender, EventArgs e);

    internal struct DropPos
    {
        public int controlIndex;
        public bool isBefore;
    }
}
