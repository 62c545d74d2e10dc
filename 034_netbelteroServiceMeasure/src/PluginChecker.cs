using ScenarioEditorInfo;
using net.beltero.bsl.utils;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace net.beltero.ServiceMeasure
{
   /// <summary>
   /// Builds and reshapes the list of plugins that a scenario's enabled items use.
   /// </summary>
   public class PluginChecker
   {
      /// <summary>
      /// 시나리오에서 사용하고 있는 플러그인의 버전 정보 리스트를 가져오는 메소드
      /// </summary>
      /// <param name="steps"></param>
      /// <returns></returns>
      public static List<PluginModule> GetUsingPluginList(List<ScenarioStep> steps)
      {
         List<PluginModule> pluginList = new List<PluginModule>();

         if (steps != null && steps.Count > 0)
         {
            foreach (ScenarioStep step in steps)
            {
                if (step.items != null && step.items.Count > 0)
                {
                    foreach (ScenarioItem item in step.items)
                    {
                        // Disabled items are skipped, so a plugin used only by disabled items is
                        // not listed.
                        if (item.Disabled)
                            continue;


                        if (item.itemDivisionType == ItemDivisionType.Plugin.ToString() &&
                           !string.IsNullOrWhiteSpace(item.pluginDumpspec))
                        {
                            // The dump spec is read as UTF-8 JSON into a PluginModule.
                            PluginModule target = JsonUtil<PluginModule>.toJsonObject(item.pluginDumpspec, Encoding.UTF8);

                            // Duplicates are found through PluginModule equality. When an equal
                            // entry already exists, the one that compareTo ranks greater takes its
                            // place and keeps its position in the list.
                            if (!pluginList.Contains(target))
                                pluginList.Add(target);
                            else
                            {
                                int dupPluginModuleIndex = pluginList.IndexOf(target);
                                PluginModule dupPluginModule = pluginList[dupPluginModuleIndex];
                                if (target.compareTo(dupPluginModule) > 0)
                                    pluginList[dupPluginModuleIndex] = target;
                            }
                        }
                    }
                }
            }
         }

         return pluginList;
      }

      /// <summary>
      /// 시나리오 중 사용하고 있는 플러그인의 Requirement 정보만 리턴하는 메소드
      /// </summary>
      /// <param name="pluginList"></param>
      /// <returns></returns>
      public static List<string> GetUsingPluginRequirementList(List<PluginModule> pluginList)
      {
         // Keeps the order of pluginList.
         return pluginList.Select(t=> t.getRequirementString()).ToList();
      }

      /// <summary>
      /// 시나리오 중 사용하고 있는 플러그인의 이름 정보만 리턴하는 메소드
      /// </summary>
      /// <param name="pluginList"></param>
      /// <returns></returns>
      public static Dictionary<string, string> GetUsingPluginNameList(List<PluginModule> pluginList)
      {
         // ToDictionary throws ArgumentException when two entries share a name, so names must be
         // unique in the list.
         return pluginList.ToDictionary(t => t.name, t => t.display_name);
      }

      /// <summary>
      /// 시나리오 중 사용하고 있는 플러그인의 이름 정보만 리턴하는 메소드
      /// </summary>
      /// <param name="pluginList"></param>
      /// <returns></returns>
      public static Dictionary<string, string> GetUsingPluginNameListWIthVersion(List<PluginModule> pluginList)
      {
         return pluginList.ToDictionary(t => t.name, t => t.display_name + "(Ver." + t.plugin_version + ")");
      }

      /// <summary>
      /// 시나리오 중 사용하고 있는 플러그인의 이름 정보만 리턴하는 메소드
      /// </summary>
      /// <param name="pluginList"></param>
      /// <returns></returns>
      public static List<string> GetUsingPluginListOnlyName(List<PluginModule> pluginList)
      {
         return pluginList.Select(t => t.name).ToList();
      }
   }
}
