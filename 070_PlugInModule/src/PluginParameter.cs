/*
 * Two PluginCommon subclasses that differ only in the reqired text their constructors set: "false"
 * for options and "true" for parameters.
 */
using CommonComponent;
using System.Windows.Forms;

namespace PlugInModule
{
    public class PluginOption : PluginCommon
    {
        public PluginOption() : base() {
            this.reqired = "false";
        }
    }
    public class PluginParameter :  PluginCommon
    {
        public PluginParameter() : base()
        {
            this.reqired = "true";
        }
    }
}
