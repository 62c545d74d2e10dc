/*
 * Holds one CSV read or write step: file, group name, action type and variables; Clone makes a
 * shallow copy that shares the userStructures array.
 */
using System;

namespace CsvActionControl
{
    public class CsvAction : ICloneable
    {
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public string fileName { get; set; }



        public string groupName { get; set; }


        public string actionType { get; set; }


        public UserVariableControl.UserStructer[] userStructures { get; set; }
    }
}
