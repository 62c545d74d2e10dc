/*
 * Wraps a JSON plugin description (the dumpspec) and exposes its fields as properties, plus
 * helpers that read and write entries of its "options" and "parameters" arrays by name or by
 * index. Assigning dumpspec does the setup: it caches those two arrays, rebuilds the
 * exclusive-group list and decodes the base64 icon, then blanks the icon text. The name-based
 * helpers all go through findParamIndex and do nothing, or return a default, when the name is not
 * found. Values written by the helpers land in the cached arrays, which are the same objects as
 * inside dumpspec when the keys exist. Clone, setAllValuesIsVisible and compareChangePoint work
 * across two Plugin instances.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using net.beltero.pc.scenarioeditorUtils;
using System.Windows.Forms;
using Newtonsoft.Json;
using System.IO;

namespace PlugInModule
{
    /// <summary>
    /// One difference found by compareChangePoint: the display name of an option or parameter, and
    /// whether it appears only in the other plugin (Add) or only in this one (Remove).
    /// </summary>
    public class PluginChangePoint
    {
        public string propertyNmae { get; set; }
        public PluginChangeType pluginChangeType { get; set; }
    }

    /// <summary>
    /// A mutually exclusive set of option names, built by setExclusiveGroup from one entry of the
    /// dumpspec's mutually_exclusive_group array.
    /// </summary>
    public class ExclusiveGroup
    {
        /// <summary>
        /// Set to the plugin name followed by the group's position among the kept groups, for
        /// example "foo0", "foo1".
        /// </summary>
        public string groupName;
        /// <summary>
        /// Stays false unless the entry's "required" text parses as a boolean.
        /// </summary>
        public bool required;
        public List<string> optionList = new List<string>();
    }
    public class Plugin : ICloneable
    {
        private Bitmap _icon;
        private Bitmap _iconWithCoin;

        /// <summary>
        /// Backing field of dumpspec; assigning it directly skips the setter, so options,
        /// parameters, exclusiveGroupList and the icon are not refreshed.
        /// </summary>
        public JObject dumpspecField;
        public string packageName;

        #region dumpspecのキー
        /// <summary>
        /// Top-level key names read from the dumpspec; description and keywords are looked up under
        /// meta_info rather than at the top level.
        /// </summary>
        public const string DESCRIPTION = "description";
        public const string GROUP = "group";
        public const string MUTUALLY_EXCLUSIVE_GROUP = "mutually_exclusive_group";
        public const string NAME = "name";
        public const string DISPLAY_NAME = "display_name";
        public const string OUTPUT_TYPE = "output_type";
        public const string OWNER = "owner";
        public const string PLATFORM = "platform";
        public const string SHA256 = "sha256";
        public const string TYPE = "type";
        public const string VERSION = "version";
        public const string ICON = "icon";
        public const string PLUGIN_VERSION = "plugin_version";
        public const string META_INFO = "meta_info";
        public const string AUTHOR_EMAIL = "author_email";
        public const string KEYWORDS = "keywords";

        /// <summary>
        /// Key names used inside each element of the options and parameters arrays.
        /// </summary>
        public const string PARAM_CHOICES = "choices";
        public const string PARAM_CONST = "const";
        public const string PARAM_REQUIRED = "required";
        public const string PARAM_HELP = "help";
        public const string PARAM_METAVAR = "metavar";
        public const string PARAM_DEST = "dest";
        public const string PARAM_MIN_VALUE = "min_value";
        public const string PARAM_GREATER_EQ = "greater_eq";
        public const string PARAM_MAX_VALUE = "max_value";
        public const string PARAM_LESS_EQ = "less_eq";
        public const string PARAM_MIN_VALUE_NI = "min_value_ni";
        public const string PARAM_GREATER = "greater";
        public const string PARAM_MAX_VALUE_NI = "max_value_ni";
        public const string PARAM_LESS = "less";
        public const string PARAM_EQUAL = "equal";
        public const string PARAM_NOT_EQUAL = "not_equal";
        public const string PARAM_RE_MATCH = "re_match";
        public const string PARAM_DEFAULT = "default";
        public const string PARAM_NARGS = "nargs";
        public const string PARAM_OPTION_STRINGS = "option_strings";
        public const string PARAM_TITLE = "title";
        public const string PARAM_IS_VISIBLE = "is_visible";
        public const string PARAM_NAME = "name";
        public const string PARAM_TYPE = "type";
        public const string PARAM_VALUE = "value";
        public const string PARAM_ACTION = "action";
        public const string PARAM_INPUT_METHOD = "input_method";
        public const string PARAM_DISPLAY_NAME = "display_name";
        public const string PARAM_SHOW_DEFAULT = "show_default";

        /// <summary>
        /// Filled by the dumpspec setter with the dumpspec's own arrays when present, so edits here
        /// also change dumpspec; when a key is missing, a new empty array is used that is not
        /// attached to dumpspec.
        /// </summary>
        public JArray options;
        public JArray parameters;

        /// <summary>
        /// Key names this class writes itself: is_shown_adv and operation_name at top level, the
        /// rest inside option and parameter elements.
        /// </summary>
        public const string IS_SHOWN_ADV = "is_shown_adv";

        public const string OPERATION_NAME = "operation_name";

        public const string PARAM_IS_INVALID = "is_invalid";
        public const string PARAM_INVALID_REASON = "invalid_reason";

        public const string PARAM_USING_OPTION = "using_option";
        public const string PARAM_NOT_USING_PARAM = "not_using_param";

        #endregion

        #region クローンの作成
        /// <summary>
        /// Returns a copy whose dumpspec, options, parameters and exclusive groups are independent
        /// of this one, while the icon bitmaps and other fields are shared references.
        /// </summary>
        public object Clone()
        {
            // MemberwiseClone copies every field, including helpLink and the cached coin icon;
            // only dumpspec and what its setter derives are replaced below.
            Plugin plugin = (Plugin)this.MemberwiseClone();
            // The round trip through a JSON string is the deep copy; the icon text was blanked on
            // the first assignment, so the decoded icon is handed over afterwards.
            plugin.dumpspec = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(Newtonsoft.Json.JsonConvert.SerializeObject(this.dumpspec));
            plugin._icon = this._icon;
            return plugin;
        }
        #endregion
        /// <summary>
        /// Reads the isPrivate key, giving false when dumpspec or the key is missing; the setter
        /// has no null guard, so dumpspec must be assigned before setting it.
        /// </summary>
        public bool isPrivate
        {
            get
            {
                if (this.dumpspec == null)
                {
                    return (false);
                }
                else if (this.dumpspec["isPrivate"] == null)
                {
                    return (false);
                }
                else
                {
                    // Affects display_name, which prefixes a private tag when this is true.
                    return ((bool)this.dumpspec["isPrivate"]);
                }
            }
            set
            {
                this.dumpspec["isPrivate"] = value;
            }
        }
        /// <summary>
        /// Same pattern as isPrivate for the showCoin key; the value decides whether icon returns
        /// the coin overlay.
        /// </summary>
        public bool showCoin
        {
            get
            {
                if (this.dumpspec == null)
                {
                    return (false);
                }
                else if (this.dumpspec["showCoin"] == null)
                {
                    return (false);
                }
                else
                {
                    return ((bool)this.dumpspec["showCoin"]);
                }
            }
            set
            {
                this.dumpspec["showCoin"] = value;
            }
        }
        /// <summary>
        /// The central property: every derived field is refreshed here in a fixed order.
        /// </summary>
        public JObject dumpspec
        {
            get
            {
                return (dumpspecField);
            }
            set
            {
                // Assigning null clears only the JSON; options, parameters, exclusive groups and
                // the icon keep their previous values.
                if (value == null)
                {
                    dumpspecField = null;
                }
                else
                {
                    // Stored first because the steps below read through this.dumpspec and
                    // this.name.
                    dumpspecField = value;

                    this.options = (this.dumpspec["options"] == null) ? new JArray() : (JArray)this.dumpspec["options"];
                    this.parameters = (this.dumpspec["parameters"] == null) ? new JArray() : (JArray)this.dumpspec["parameters"];
                    // A missing mutually_exclusive_group key yields an empty array, so
                    // exclusiveGroupList becomes an empty list rather than staying null.
                    this.setExclusiveGroup(this.mutually_exclusive_group ?? new JArray());

                    if (!String.IsNullOrEmpty((string)this.dumpspec[ICON]))
                    {
                        try
                        {
                            // Any failure while decoding, such as bad base64 or unreadable image
                            // data, falls back to a private copy of the default plugin icon.
                            _icon = (Bitmap)net.beltero.pc.scenarioeditorUtils.ImageUtilities.Base64ToImage((string)this.dumpspec[ICON]);
                        }
                        catch
                        {
                            _icon = (Bitmap)Resource.ItemIcons.plugin_block.Clone();
                        }
                        // The base64 text is cleared once decoded, so a later serialization of
                        // dumpspec carries no icon data, and assigning the same object again
                        // produces the default icon.
                        this.dumpspec[ICON] = "";
                    }
                    else
                    {
                         // Cloned so that each plugin owns its bitmap rather than sharing the
                         // resource instance.
                         _icon = (Bitmap)Resource.ItemIcons.plugin_block.Clone();
                    }
                }
            }
        }

        #region dumpspecの情報を変数にセット
        /// <summary>
        /// グループ情報を配列に変形します　
        /// </summary>
        /// <param name="mutually_exclusive_group"></param>
        private void setExclusiveGroup(JArray mutually_exclusive_group)
        {
            // Rebuilt from scratch on each dumpspec assignment.
            this.exclusiveGroupList = new List<ExclusiveGroup>();

            // Counts only groups that are kept, so group names stay consecutive even when entries
            // are skipped.
            int addIndex = 0;

            for(int count=0;count < mutually_exclusive_group.Count;count++)
            {
                var exclusiveGroup = new ExclusiveGroup();
                // A missing key gives null, and TryParse of null fails, leaving required false.
                var requiredValue = (string)mutually_exclusive_group[count][PARAM_REQUIRED];
                var requiredFlag = false;

                JArray optionsValue = (JArray)mutually_exclusive_group[count]["options"];
                string[] optionValueArray = null;

                // Entries with no "options" key or an empty array leave optionValueArray null and
                // are skipped.
                if (optionsValue != null)
                {
                    if (optionsValue.Count > 0)
                    {
                        optionValueArray = new string[optionsValue.Count];
                        for (var i = 0; i < optionsValue.Count; i++)
                        {
                            optionValueArray[i] = (String)optionsValue[i];
                        }
                    }
                }

                // Example: entries [{options:["a","b"], required:"true"}, {options:[]},
                // {options:["c"]}] for plugin "foo" give "foo0" (required, a and b) and "foo1"
                // (c), with the middle entry dropped.
                if (optionValueArray != null)
                {
                    exclusiveGroup.groupName = this.name + addIndex.ToString();

                    // TryParse accepts "true" or "false" in any letter case; any other text leaves
                    // required at false.
                    if (Boolean.TryParse(requiredValue, out requiredFlag))
                    {
                        exclusiveGroup.required = requiredFlag;
                    }


                    exclusiveGroup.optionList.AddRange(optionValueArray);

                    this.exclusiveGroupList.Add(exclusiveGroup);

                    addIndex++;
                }
            }
        }
        /// <summary>
        /// Plain concatenation, for example "foo" and "1.2" give "foo1.2"; a missing version adds
        /// nothing.
        /// </summary>
        public string pluginId
        {
            get
            {
                return name+plugin_version;
            }
        }
        /// <summary>
        /// This and the similar getters return an empty string when dumpspec is null but null when
        /// only the key is missing.
        /// </summary>
        public string group
        {
            get
            {
                if (this.dumpspec != null)
                {
                    return ((string)this.dumpspec[GROUP]);
                }
                else
                {
                    return ("");
                }
            }
        }
        public JArray mutually_exclusive_group
        {
            get
            {
                if (this.dumpspec != null)
                {
                    return ((JArray)this.dumpspec[MUTUALLY_EXCLUSIVE_GROUP]);
                }
                else
                {
                    return (null);
                }
            }
        }
        
        /// <summary>
        /// name and orgName read the same key and always give the same result.
        /// </summary>
        public string name
        {
            get
            {
                if (this.dumpspec != null)
                {
                    return ((string)this.dumpspec["name"]);
                }
                else
                {
                    return ("");
                }
            }
        }
        public string orgName
        {
            get
            {
                if (this.dumpspec != null)
                {
                    return ((string)this.dumpspec["name"]);
                }
                else
                {
                    return ("");
                }
            }
        }
        /// <summary>
        /// When display_name is missing, it falls back to name without the private tag, even for a
        /// private plugin.
        /// </summary>
        public string display_name
        {
            get
            {
                if (this.dumpspec != null)
                {
                    if (this.dumpspec["display_name"] != null)
                    {
                        if (!this.isPrivate)
                        {
                            return ((string)this.dumpspec["display_name"]);
                        }
                        else
                        {
                            return (Resource.TextLib.PrivateTag + (string)this.dumpspec["display_name"]);
                        }
                    }
                    else
                    {
                        return (this.name);
                    }
                }
                else
                {
                    return ("");
                }
            }
        }
        /// <summary>
        /// Same lookup as display_name but never adds the private tag.
        /// </summary>
        public string org_display_name
        {
            get
            {
                if (this.dumpspec != null)
                {
                    if (this.dumpspec["display_name"] != null)
                    {
                        return ((string)this.dumpspec["display_name"]);
                    }
                    else
                    {
                        return (this.name);
                    }
                }
                else
                {
                    return ("");
                }
            }
        }

        public JArray output_type
        {
            get
            {
                if (this.dumpspec != null)
                {
                    return ((JArray)this.dumpspec[OUTPUT_TYPE]);
                }
                else
                {
                    return (null);
                }
            }
        }
        public string owner
        {
            get
            {
                if (this.dumpspec != null)
                {
                    return ((string)this.dumpspec[OWNER]);
                }
                else
                {
                    return ("");
                }
            }
        }
        public JArray platform
        {
            get
            {
                if (this.dumpspec != null)
                {
                    return ((JArray)this.dumpspec[PLATFORM]);
                }
                else
                {
                    return (null);
                }
            }
        }
        public string sha256
        {
            get
            {
                if (this.dumpspec != null)
                {
                    return ((string)this.dumpspec[SHA256]);
                }
                else
                {
                    return ("");
                }
            }
        }
        public string type
        {
            get
            {
                if (this.dumpspec != null)
                {
                    return ((string)this.dumpspec[TYPE]);
                }
                else
                {
                    return ("");
                }
            }
        }
 
        public String plugin_version
        {
            get
            {
                if (this.dumpspec != null)
                {
                    return ((string)this.dumpspec[PLUGIN_VERSION]);
                }
                else
                {
                    return ("");
                }

            }
        }

        /// <summary>
        /// Each level is checked for null, so a missing meta_info or author_email gives an empty
        /// string rather than an exception.
        /// </summary>
        public string authorEmail
        {
            get
            {
                if ((this.dumpspec != null)&&(this.dumpspec[META_INFO]!=null) && (this.dumpspec[META_INFO][AUTHOR_EMAIL]!=null))
                {
                    return ((string)this.dumpspec[META_INFO][AUTHOR_EMAIL]);
                }
                else
                {
                    return (string.Empty);
                }
            }
        }

        public string description
        {
            get
            {
                if ((this.dumpspec != null) && (this.dumpspec[META_INFO] != null) && (this.dumpspec[META_INFO][DESCRIPTION] != null))
                {
                    return ((string)this.dumpspec[META_INFO][DESCRIPTION]);
                }
                else
                {
                    return (string.Empty);
                }
            }
        }
        /// <summary>
        /// Returns null, not an empty array, when keywords is missing or is not a JSON array.
        /// </summary>
        public string[] keywords
        {
            get
            {
                if ((this.dumpspec != null) && (this.dumpspec[META_INFO] != null) && (this.dumpspec[META_INFO][KEYWORDS]!=null) && (this.dumpspec[META_INFO][KEYWORDS] is JArray))
                {
                    return (((JArray)this.dumpspec[META_INFO][KEYWORDS]).ToObject<string[]>());
                }
                else
                {
                    return (null);
                }
            }
        }

        /// <summary>
        /// Not stored in dumpspec, so it survives Clone only through MemberwiseClone.
        /// </summary>
        public string helpLink { get; set; }


        /// <summary>
        /// Chooses between the plain and coin-overlay images according to showCoin, which is read
        /// from dumpspec on each access.
        /// </summary>
        public Image icon
        {
            get
            {
                if (showCoin)
                    return (iconWithCoin);
                else
                    return (_icon);
            }
        }

        /// <summary>
        /// Built on first access and cached; later changes to _icon or a new dumpspec do not
        /// rebuild it. _icon must already be set, which requires a dumpspec assignment.
        /// </summary>
        public Image iconWithCoin
        {
            get
            {
                if (_iconWithCoin == null)
                {
                    _iconWithCoin = (Bitmap)_icon.Clone();
                    Graphics g = Graphics.FromImage(_iconWithCoin);
                    // The overlay image is drawn at its own size at the top-left corner of the
                    // copy, so a smaller base icon shows only part of it.
                    Rectangle location = new Rectangle(Point.Empty, Resource.ItemIcons.PurchasePlugin.Size);
                    g.DrawImage(Resource.ItemIcons.PurchasePlugin, location);
                    g.Save();
                    g.Dispose();
                }

                return (_iconWithCoin);
            }
        }

        /// <summary>
        /// Decodes base64 text to bytes and loads an image from a memory stream over them; text
        /// that is not valid base64 makes Convert.FromBase64String throw FormatException.
        /// </summary>
        public Image Base64ToImage(string base64String)
        {
            byte[] bytes = Convert.FromBase64String(base64String);
            MemoryStream ms = new MemoryStream(bytes, 0, bytes.Length);
            ms.Write(bytes, 0, bytes.Length);

            return Image.FromStream(ms, true);
        }
        /// <summary>
        /// The getter gives false when dumpspec or the key is missing; the setter is ignored while
        /// dumpspec is null.
        /// </summary>
        public bool isShownAdv
        {
            get
            {
                return (this.dumpspec != null && this.dumpspec[IS_SHOWN_ADV] != null && (bool)this.dumpspec[IS_SHOWN_ADV]);
            }
            set
            {
                if (this.dumpspec != null)
                    this.dumpspec[IS_SHOWN_ADV] = value;
            }
        }

        /// <summary>
        /// Missing dumpspec or key gives an empty string; like isShownAdv, the setter does nothing
        /// without a dumpspec.
        /// </summary>
        public string operationName
        {
            get
            {
                if (this.dumpspec != null && this.dumpspec[OPERATION_NAME] != null)
                {
                    return (string)this.dumpspec[OPERATION_NAME];
                }
                else
                {
                    return ("");
                }
            }
            set
            {
                if (this.dumpspec != null)
                    this.dumpspec[OPERATION_NAME] = value;
            }
        }

        /// <summary>
        /// Chooses which array a helper works on: option uses options and param uses parameters.
        /// </summary>
        public enum ArgumentType
        {
            option,param
        }

        /// <summary>
        /// Replaced by setExclusiveGroup on each dumpspec assignment, so entries added from outside
        /// are lost at the next one.
        /// </summary>
        public List<ExclusiveGroup> exclusiveGroupList
        {
            get;
            set;
        }    

        #endregion

        #region JSONをパースするのはめんどいのでwrapperメソッドを用意
        /// <summary>
        /// Does nothing when no entry has that name.
        /// </summary>
        public void setParamValue(ArgumentType type, string paramName, string value, bool useOption = false)
        {
            int index = findParamIndex(type, paramName);

            if (index != -1)
            {
                setParamValue(type, index, value, useOption);
            }
        }
        /// <summary>
        /// paramIndex must be a valid index of the chosen array. Options store the value together
        /// with the using_option flag; parameters store only the value, and useOption is ignored.
        /// </summary>
        public void setParamValue(ArgumentType type, int paramIndex, string value, bool useOption = false)
        {
            switch (type)
            {
                case ArgumentType.option:
                    this.options[paramIndex][PARAM_VALUE] = value;
                    this.options[paramIndex][PARAM_USING_OPTION] = useOption;
                    break;
                case ArgumentType.param:
                    this.parameters[paramIndex][PARAM_VALUE] = value;
                    break;
            }
        }

        /// <summary>
        /// An unknown name returns an empty string with useOption false.
        /// </summary>
        public string getParamValue(ArgumentType type, string paramName, out bool useOption)
        {
            int paramIndex = findParamIndex(type, paramName);

            if (paramIndex == -1)
            {
                useOption = false;
                return ("");
            }
            else
            {
                return (getParamValue(type, paramIndex, out useOption));
            }
        }

        /// <summary>
        /// For options, the stored flag is read back as text and parsed; if it is missing or does
        /// not parse, TryParse sets useOption to false.
        /// </summary>
        public string getParamValue(ArgumentType type, int paramIndex, out bool useOption)
        {
            switch (type)
            {
                case ArgumentType.option:
                    Boolean.TryParse((string)(this.options[paramIndex][PARAM_USING_OPTION]), out useOption);
                    return ((string)this.options[paramIndex][PARAM_VALUE]);
                case ArgumentType.param:
                    useOption = false;
                    return ((string)this.parameters[paramIndex][PARAM_VALUE]);
                default:
                    useOption = false;
                    return (string.Empty);
            }

        }

        /// <summary>
        /// True when findParamIndex finds an entry with that name in the chosen array.
        /// </summary>
        public bool hasParam(ArgumentType type, string paramName)
        {
            int result = findParamIndex(type, paramName);

            if (result != -1)
            {
                return (true);
            }
            else
            {
                return (false);
            }
        }

        // paramName パラメータの名前から pluginのIndexを探す
        public int findParamIndex(ArgumentType type, string paramName)
        {
            // Linear scan on the "name" field; with duplicate names the first match wins, and -1
            // means none matched.
            switch (type)
            {
                case ArgumentType.option:
                    for (var i = 0; i < this.options.Count; i++)
                    {
                        if ((string)this.options[i]["name"] == paramName)
                        {
                            return (i);
                        }
                    }
                    break;
                case ArgumentType.param:
                    for (var i = 0; i < this.parameters.Count; i++)
                    {
                        if ((string)this.parameters[i]["name"] == paramName)
                        {
                            return (i);
                        }
                    }
                    break;
            }

            return (-1);
        }

        /// <summary>
        /// Does nothing when no entry has that name.
        /// </summary>
        public void setIsInvalid(ArgumentType type, string paramName, bool isInvalid, string invalidReason)
        {
            int paramIndex = findParamIndex(type, paramName);

            if (paramIndex != -1)
            {
                setIsInvalid(type, paramIndex, isInvalid, invalidReason);
            }
        }
        public void setIsInvalid(ArgumentType type, int paramIndex, bool isInvalid, string invalidReason)
        {
            switch (type)
            {
                case ArgumentType.option:
                    this.options[paramIndex][PARAM_IS_INVALID] = isInvalid;

                    // A null or empty reason keeps whatever reason was stored before, so clearing
                    // the flag does not erase an earlier reason.
                    if (String.IsNullOrEmpty(invalidReason) == false)
                    {
                        this.options[paramIndex][PARAM_INVALID_REASON] = invalidReason;
                    }
                    break;
                case ArgumentType.param:
                    this.parameters[paramIndex][PARAM_IS_INVALID] = isInvalid;

                    if (String.IsNullOrEmpty(invalidReason) == false)
                    {
                        this.parameters[paramIndex][PARAM_INVALID_REASON] = invalidReason;
                    }
                    break;
            }
        }

        /// <summary>
        /// An unknown name reports not invalid, with an empty reason.
        /// </summary>
        public bool getIsInvalid(ArgumentType type, string paramName, out string reason)
        {
            int paramIndex = findParamIndex(type, paramName);

            if (paramIndex == -1)
            {
                reason = "";
                return (false);
            }

            return (getIsInvalid(type, paramIndex, out reason));
        }

        /// <summary>
        /// The flag is parsed from text, so a missing or unparsable value counts as valid; reason
        /// is null when no reason was ever stored.
        /// </summary>
        public bool getIsInvalid(ArgumentType type, int paramIndex, out string reason)
        {
            bool result = false;

            switch (type)
            {
                case ArgumentType.option:
                    result = false;
                    Boolean.TryParse((string)this.options[paramIndex][PARAM_IS_INVALID], out result);
                    reason = (string)this.options[paramIndex][PARAM_INVALID_REASON];
                    return (result);
                case ArgumentType.param:
                    result = false;
                    string strValue = (string)this.parameters[paramIndex][PARAM_IS_INVALID];
                    reason = (string)this.parameters[paramIndex][PARAM_INVALID_REASON];
                    Boolean.TryParse(strValue, out result);
                    return (result);
                default:
                    reason = string.Empty;
                    return (false);
            }
        }

        /// <summary>
        /// An unknown name gives an empty string, while a known entry without that field gives null
        /// from the index overload.
        /// </summary>
        public string getParameterFieldValue(ArgumentType type, string paramName, string fieldName)
        {
            int paramIndex = findParamIndex(type, paramName);

            if (paramIndex == -1)
            {
                return ("");
            }
            else
            {
                return (getParameterFieldValue(type, paramIndex, fieldName));
            }
        }
        private string getParameterFieldValue(ArgumentType type, int paramIndex, string fieldName)
        {
            switch (type)
            {
                case ArgumentType.option:
                    return ((string)this.options[paramIndex][fieldName]);
                case ArgumentType.param:
                    return ((string)this.parameters[paramIndex][fieldName]);
                default:
                    return (null);
            }
        }

        /// <summary>
        /// 表示状態になっている項目の値をコピーする
        /// </summary>
        /// <param name="oldPlugin">値のコピー元</param>
        public void setAllValuesIsVisible(Plugin oldPlugin)
        {
            // Only entries whose is_visible parses as true are overwritten; hidden entries keep
            // this plugin's own values.
            for (var i = 0; i < this.options.Count; i++)
            {
                var option = this.options[i];
                if (Boolean.TryParse((string)option[PARAM_IS_VISIBLE], out bool r) == true &&
                    r == true)
                {
                    bool useOption;
                    // Looked up by name in oldPlugin; a name it lacks gives an empty value and
                    // using_option false, so the visible entry is blanked.
                    option[PARAM_VALUE] = oldPlugin.getParamValue(ArgumentType.option, (string)option["name"], out useOption);

                    option[PARAM_USING_OPTION] = useOption;
                }
            }

            for (var i = 0; i < this.parameters.Count; i++)
            {
                var parameter = this.parameters[i];
                if (Boolean.TryParse((string)parameter[PARAM_IS_VISIBLE], out bool r) == true &&
                    r == true)                    
                {
                    bool useOption;
                    // For parameters, only the value is copied; the useOption result is discarded
                    // because parameters have no using_option flag.
                    parameter[PARAM_VALUE] = oldPlugin.getParamValue(ArgumentType.param, (string)parameter["name"], out useOption);                    
                }
            }
        }

        /// <summary>
        /// Compares visible entries both ways by "name" and reports display names. Entries visible
        /// in targetPlugin but absent here become Add; entries visible here but absent in
        /// targetPlugin become Remove.
        /// </summary>
        public List<PluginChangePoint> compareChangePoint(Plugin targetPlugin)
        {
            var changePointArray = new List<PluginChangePoint>();

            // Example: this has visible options a and b, targetPlugin has visible options b and c;
            // this pass adds c as Add, and the later pass over this.options adds a as Remove.
            for(var i = 0; i < targetPlugin.options.Count; i++)
            {
                var option = targetPlugin.options[i];

                var visibleStr = (string)option[PARAM_IS_VISIBLE];
                if(Boolean.TryParse(visibleStr,out bool r) && r == true)
                {                    
                    // hasParam matches on the name regardless of visibility on this side, so an
                    // entry hidden here still counts as present.
                    if (this.hasParam(ArgumentType.option, (string)option["name"]) == false)
                    {
                        changePointArray.Add(new PluginChangePoint() { propertyNmae=(string)option["display_name"],
                            pluginChangeType = PluginChangeType.Add});
                    }
                }
            }

            for (var i = 0; i < targetPlugin.parameters.Count; i++)
            {
                var option = targetPlugin.parameters[i];

                var visibleStr = (string)option[PARAM_IS_VISIBLE];
                if (Boolean.TryParse(visibleStr, out bool r) && r == true)
                {
                    if (this.hasParam(ArgumentType.param, (string)option["name"]) == false)
                    {
                        changePointArray.Add(new PluginChangePoint()
                        { propertyNmae= (string)option["display_name"],
                            pluginChangeType = PluginChangeType.Add
                        });
                    }
                }
            }

            // Results keep the pass order: option adds, parameter adds, option removes, then
            // parameter removes.
            for (var i = 0; i < this.options.Count; i++)
            {
                var option = this.options[i];
                var visibleStr = (string)option[PARAM_IS_VISIBLE];
                if (Boolean.TryParse(visibleStr, out bool r) && r == true)
                {
                    if (targetPlugin.hasParam(ArgumentType.option, (string)option["name"]) == false)
                    {
                        changePointArray.Add(new PluginChangePoint()
                        { propertyNmae = (string)option["display_name"],
                            pluginChangeType = PluginChangeType.Remove
                        });
                    }
                }
            }

            for (var i = 0; i < this.parameters.Count; i++)
            {
                var option = this.parameters[i];

                var visibleStr = (string)option[PARAM_IS_VISIBLE];
                if (Boolean.TryParse(visibleStr, out bool r) && r == true)
                {
                    if (targetPlugin.hasParam(ArgumentType.param, (string)option["name"]) == false)
                    {
                        changePointArray.Add(new PluginChangePoint()
                        { propertyNmae = (string)option["display_name"],
                            pluginChangeType = PluginChangeType.Remove
                        });
                    }
                }
            }

            // An empty list means the two plugins have the same visible option and parameter names
            // in both directions.
            return (changePointArray);
        }
        #endregion
    }
}
