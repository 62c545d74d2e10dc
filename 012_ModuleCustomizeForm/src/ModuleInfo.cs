/*
 * Holds a module's settings and its editable properties as public fields, with deep copying so
 * that an edited copy does not change the original. ModuleInfo.Clone copies fields memberwise,
 * then rebuilds propertyList by cloning each ModuleProperty, which in turn copies its
 * selectableItems list. Enums in a second namespace give the default type and output strings
 * through ToString.
 */
using System.Collections.Generic;
using System;

namespace ModuleCustomizeForm
{
    public class ModuleInfo : ICloneable
    {
        public string moduleName;
        public string modulePath;
        public string outputFile;
        /// <summary>
        /// The global:: qualifier is needed because the class ModuleInfo hides the namespace of the
        /// same name inside this namespace.
        /// </summary>
        public string moduleType = global::ModuleInfo.ModuleType.selenium.ToString();
        public int moduleTimeout = 10000;
        public List<ModuleProperty> propertyList = new List<ModuleProperty>();
        public string outputType = global::ModuleInfo.ModuleOutputType.CSV.ToString();

        public object Clone()
        {
            ModuleInfo clonedModuleInfo = (ModuleInfo)this.MemberwiseClone();

            // A null list stays null in the clone; otherwise a new list is built, so adding or
            // removing properties on the copy leaves the original untouched.
            if (this.propertyList != null)
            {
                clonedModuleInfo.propertyList = new List<ModuleProperty>();
                for (int i = 0; i < this.propertyList.Count; i++)
                {
                    clonedModuleInfo.propertyList.Add((ModuleProperty)this.propertyList[i].Clone());
                }
            }

            return clonedModuleInfo;
        }
    }

    public class ModuleProperty : ICloneable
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

        public object Clone()
        {
            // The value field is copied by reference, so a mutable object stored there is shared
            // between original and clone.
            ModuleProperty cloned = (ModuleProperty)this.MemberwiseClone();
            if (selectableItems != null)
            {
                cloned.selectableItems = new List<string>();
                selectableItems.ForEach(s =>
                {
                    cloned.selectableItems.Add(s);
                });
            }
            return cloned;
            
        }
    }
}

namespace ModuleInfo
{
    public enum ModuleType
    {
        selenium, exec_file
    }

    public enum ModuleOutputType
    {
        CSV, EXCEL, TEXT, IMAGE
    }

    public enum PropertyDataType
    {
        String,
        DateTime,
        FilePath,
        Select,
        MultiSelect
    }
}
