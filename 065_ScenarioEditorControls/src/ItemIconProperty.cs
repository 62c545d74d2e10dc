using System;
using System.Drawing;
using Newtonsoft.Json;
using PlugInModule;
using ScenarioInfoClientService.PCScenarioService;

namespace ScenarioEditorControls
{
    /// <summary>
    /// One saved entry of the operation list: the kind (enum type and member name, or plugin name),
    /// whether it is a favourite, and for plugins the bound plugin and its current version.
    /// </summary>
    public class ItemIconProperty
    {
        public Type enumType;
        public string typeName;
        public bool isFavorite;
        // Saved plugin entries carry names only; ItemIconManager binds the plugin again on load.
        [JsonIgnore]
        public Plugin plugin;
        public string current_plugin_version;
    }

    /// <summary>
    /// Marks plugin entries (enumType) of the operation list; plugins have no enum of their own.
    /// </summary>
    public enum PluginType
    {
    }

    /// <summary>
    /// One icon of the operation panel.
    /// </summary>
    public class Item
    {
        public Image icon;
        public string itemName;
        public ItemDivisionType type;
        public bool isFavorite;

        public Item(Image icon, string itemName, ItemDivisionType type, bool isFavorite)
        {
            this.icon = icon;
            this.itemName = itemName;
            this.type = type;
            this.isFavorite = isFavorite;
        }
    }
}
