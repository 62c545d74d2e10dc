/*
 * PluginModule describes a plugin and its option lists, counts modules with the same name as
 * equal, and orders them by plugin_version. PluginOption holds each option as public fields, which
 * Json.NET serializes just like properties.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ScenarioEditorInfo
{
    public class PluginModule
    {
        public PluginModule(){}

        public string owner { get; set; }
        public string group { get; set; }
        public string name { get; set; }
        public string plugin_version { get; set; }
        public string last_modify_datetime { get; set; }
        public string version { get; set; }
        public string sha256 { get; set; }
        public string type { get; set; }
        public string[] platform { get; set; }
        public string description { get; set; }
        public PluginOption[] options { get; set; }
        public PluginOption[] parameters { get; set; }
        public MutuallyExclusiveGroup[] mutually_exclusive_group { get; set; }
        public string[] output_type { get; set; }
        public string display_name { get; set; }

        /// <summary>
        /// Example: name "foo" with plugin_version "1.2" gives "foo==1.2", and a null or blank
        /// version gives just "foo".
        /// </summary>
        public string getRequirementString()
        {
            string requirementname = string.Format("{0}=={1}", name, plugin_version);
            if (string.IsNullOrWhiteSpace(plugin_version))
                requirementname = name;
            return requirementname;
        }


        /// <summary>
        /// Hashing and equality use name alone, so modules that differ only in version collide in a
        /// set. name must be non-null, and Equals casts obj straight to PluginModule.
        /// </summary>
        public override int GetHashCode()
        {
            return name.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return name.Equals(((PluginModule)obj).name);
        }

        private static bool tryParseVersion(string s, out System.Version v)
        {
            s = s.Trim();
            // Version.TryParse needs at least a major and a minor part, so "3" becomes "3.0". The
            // trim changes only this local copy.
            if (s.IndexOf('.') < 0)
                s += ".0";
            return System.Version.TryParse(s, out v);
        }

        /// <summary>
        /// Blank versions sort first, and two blank versions are equal. When both versions parse,
        /// the comparison is numeric, so "1.10" is greater than "1.9". Otherwise it falls back to
        /// ordinal string order, where "1.10" sorts before "1.9". The blank checks run first, so
        /// Trim never receives null.
        /// </summary>
        public int compareTo(PluginModule obj)
        {
            if (string.IsNullOrWhiteSpace(plugin_version) && string.IsNullOrWhiteSpace(obj.plugin_version))
                return 0;
            if (string.IsNullOrWhiteSpace(plugin_version) && !string.IsNullOrWhiteSpace(obj.plugin_version))
                return -1;
            if (!string.IsNullOrWhiteSpace(plugin_version) && string.IsNullOrWhiteSpace(obj.plugin_version))
                return 1;
            
            else
            {
                System.Version a, b;
                if (tryParseVersion(plugin_version, out a) && tryParseVersion(obj.plugin_version, out b))
                    return a.CompareTo(b);
                return string.CompareOrdinal(plugin_version, obj.plugin_version);
            }
        }
    }

    public class PluginOption
    {
        public string name;
        public string nargs;
        public string @const;
        public string @default;
        public string type;
        public string[] choices;
        public string title;
        public string help;
        public bool required;
        public string value;
        public List<string> option_strings;

        // UI 에 입력칸의 가이드 문구
        public string placeholder;

        // 화면이 아닌 yml 로만 지원되는 옵션일 경우 false, 나머지 true
        public bool is_visible;

        // 파라미터 또는 옵션 중에 하나로만 사용 가능한 옵션에 대한 flag, 사용자가 옵션을 선택시 파라미터가 나타나면 안됨.
        public bool using_option;

        // using_option의 반대로 파라미터가 옵션이 아닌 파라미터로만 사용 가능할 경우 에 대한 flag.
        public bool not_using_param;

        public string action;
        public string input_method;

    }



}
