using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ScenarioEditorControls
{
    /// <summary>
    /// Property grid whose shown object cannot be edited while ReadOnly is set.
    /// </summary>
    public class ReadOnlyPropertyGrid : PropertyGrid
    {
        private bool readOnly;

        public ReadOnlyPropertyGrid(IContainer container)
        {
            container.Add(this);
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; setObjectReadOnly(); }
        }

        protected override void OnSelectedObjectsChanged(EventArgs e)
        {
            setObjectReadOnly();
            base.OnSelectedObjectsChanged(e);
        }

        private void setObjectReadOnly()
        {
            if (SelectedObject != null)
            {
                TypeDescriptor.AddAttributes(SelectedObject, new ReadOnlyAttribute(readOnly));
                Refresh();
            }
        }
    }
}
