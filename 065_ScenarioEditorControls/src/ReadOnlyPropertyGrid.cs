using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ScenarioEditorControls
{
    /// <summary>
    /// Property grid whose shown object cannot be edited while ReadOnly is set: the object's properties are described
    /// to the grid as read-only.
    /// </summary>
    public class ReadOnlyPropertyGrid : PropertyGrid
    {
        private bool readOnly;
        private bool refreshing;
        private TypeDescriptionProvider provider;
        private object providerTarget;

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
            if (!refreshing)
                setObjectReadOnly();
            base.OnSelectedObjectsChanged(e);
        }

        private void setObjectReadOnly()
        {
            if (provider != null)
            {
                TypeDescriptor.RemoveProvider(provider, providerTarget);
                provider = null;
            }
            if (readOnly && SelectedObject != null)
            {
                providerTarget = SelectedObject;
                provider = new ReadOnlyProvider(TypeDescriptor.GetProvider(providerTarget));
                TypeDescriptor.AddProvider(provider, providerTarget);
            }
            refreshing = true;
            Refresh();
            refreshing = false;
        }

        private class ReadOnlyProvider : TypeDescriptionProvider
        {
            public ReadOnlyProvider(TypeDescriptionProvider parent) : base(parent) { }

            public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
            {
                return new ReadOnlyDescriptor(base.GetTypeDescriptor(objectType, instance));
            }
        }

        private class ReadOnlyDescriptor : CustomTypeDescriptor
        {
            public ReadOnlyDescriptor(ICustomTypeDescriptor parent) : base(parent) { }

            public override PropertyDescriptorCollection GetProperties()
            {
                return GetProperties(null);
            }

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                return new PropertyDescriptorCollection(base.GetProperties(attributes).Cast<PropertyDescriptor>()
                    .Select(p => TypeDescriptor.CreateProperty(p.ComponentType, p, ReadOnlyAttribute.Yes)).ToArray());
            }
        }
    }
}
