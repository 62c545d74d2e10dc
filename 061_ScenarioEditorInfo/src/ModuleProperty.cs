/*
 * Holds one editable property's name, title, type, default, choices, hint and description, its
 * current value typed as object, a shortcut string and an integer index.
 */
using System.Collections.Generic;

namespace ScenarioEditorInfo
{
    public class ModuleProperty
    {
        public string name;
        public string title;
        public string type;
        public string defaultValue;
        public List<string> selectableItems;
        public string placeHolder;
        public string description;

        public object value;
        public string propertyShortCut;

        public int propertyIndex;
    }
}
