/*
 * Keeps, for a scenario editor, ordered lists of item entries per category (events, verifications,
 * system calls, debug reports, plugins, and a combined verification-and-plugin list), each with a
 * favourite flag, and stores them as JSON through Options.itemIconConfig. The main constructor
 * either builds defaults with init() when nothing is stored or reloads the stored lists through
 * fromJson. It then runs checkNewEventOrDeletedEvent to add enum values and plugins that have
 * appeared and to drop those that are gone. saveItemIconSetting rewrites one category's order and
 * favourites from a name-to-flag dictionary and saves the whole object again. getItemIcon turns a
 * scenario item or enum value into a resource image or a plugin's icon.
 */
using Newtonsoft.Json;
using PlugInModule;
using ScenarioInfoClientService.PCScenarioService;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Remoting;
using System.Windows.Forms;
using ScenarioInfoClientService;
using net.beltero.pc.scenarioeditorUtils;
using net.beltero.bsl.utils;
using Resource;

namespace ScenarioEditorControls
{
    /// <summary>
    /// Entry order in each list is kept as stored: the reorder methods rebuild it from a caller's
    /// dictionary, and the sync step only appends new kinds at the end or removes stale ones.
    /// </summary>
    public class ItemIconManager
    {
        /// <summary>
        /// These public list properties are what toJson writes and fromJson reads back, so renaming
        /// one changes the stored format; a stored config lacking that name leaves the list empty
        /// after loading, because the initializer's empty list is kept.
        /// </summary>
        public List<ItemIconProperty> eventItemList { get; set; } = new List<ItemIconProperty>();
        public List<ItemIconProperty> verifyItemList { get; set; } = new List<ItemIconProperty>();
        public List<ItemIconProperty> systemCallItemList { get; set; } = new List<ItemIconProperty>();
        public List<ItemIconProperty> debugReportItemList { get; set; } = new List<ItemIconProperty>();
        /// <summary>
        /// Neither init nor the sync step fills this list; it is rebuilt only by reorderVerifyType
        /// and otherwise comes from the stored JSON, holding verification entries and plugin
        /// entries in one order.
        /// </summary>
        public List<ItemIconProperty> verifyAndPluginItemList { get; set; } = new List<ItemIconProperty>();
        /// <summary>
        /// Entries here use the plugin's name as typeName, and the plugin reference on each entry
        /// is rebound at runtime from pm by fromJson and the sync step.
        /// </summary>
        public List<ItemIconProperty> pluginItemList { get; set; } = new List<ItemIconProperty>();

        /// <summary>
        /// May be null, as the fromJson remarks describe for IPC callers; init, fromJson and the
        /// sync step then skip plugin lookups, and the sync step removes every plugin entry.
        /// </summary>
        private PluginManager pm;
        /// <summary>
        /// Kinds that start as favourites when init builds the lists for the first time; the
        /// isDefaultFavorite overloads scan these arrays.
        /// </summary>
        private EventType[] BasicEventItems = { EventType.SearchImage, EventType.Scroll, EventType.InputKey, EventType.Delay, EventType.TypeKeys };
        private VerifyType[] BasicVerificationItems = { VerifyType.CompareImage };
        private SystemCallType[] BasicSystemCallItems = { SystemCallType.ExecuteProcess };
        private DebugReportType[] BasicInteractiveItmes = { };

        /// <summary>
        /// Optional progress form that may be null; pluginInitStatusCallback is the only code here
        /// that touches it.
        /// </summary>
        private ProgressForm pf;

        /// <summary>
        /// Leaves every list empty and pm and pf null; JsonConvert uses this constructor when
        /// fromJson deserializes, so deserialized instances carry no plugin manager.
        /// </summary>
        public ItemIconManager()
        {
        }


        /// <summary>
        /// Passes a status text to the progress form's waiting bar and does nothing when no form
        /// was given.
        /// </summary>
        private void pluginInitStatusCallback(string status) {
            if (pf != null) {
                pf.setTextWaitingBar(status);
            }
        }

        public ItemIconManager(PluginManager pm, bool loadConfig, ProgressForm pf) : this()
        {
            this.pf = pf;
            // pm must be set before init and fromJson run below, because init creates plugin
            // entries from it and fromJson binds plugin entries through this instance's pm.
            this.pm = pm;

            // On a first run nothing is stored, so init fills the lists with defaults and they are
            // serialized straight away.
            if (string.IsNullOrEmpty(Options.itemIconConfig))
            {
                init();
                Options.registerItemIconConfig(this.toJson());
            }

            // If loadConfig is false while a config exists, the lists stay empty here. The sync
            // step then adds every kind as a non-favourite, and does not save that over the
            // stored config.
            if (loadConfig && string.IsNullOrEmpty(Options.itemIconConfig) == false)
            {
                // fromJson returns a separate instance, so its lists are copied over by reference
                // while pf and pm of this instance stay as given.
                ItemIconManager temp = fromJson(Options.itemIconConfig);
                this.eventItemList = temp.eventItemList;
                this.verifyItemList = temp.verifyItemList;
                this.verifyAndPluginItemList = temp.verifyAndPluginItemList;
                this.systemCallItemList = temp.systemCallItemList;
                this.debugReportItemList = temp.debugReportItemList;
                this.pluginItemList = temp.pluginItemList;
            }

            // Reconciliation runs in every case, including right after init, so kinds that init
            // added but isNotUsedEvent rejects are removed here.
            checkNewEventOrDeletedEvent(loadConfig);
        }

        /// <summary>
        /// Waits MS milliseconds while keeping the UI responsive by calling Application.DoEvents in
        /// a busy loop, then returns the time the wait ended. With MS of 0 the &gt;= test still
        /// passes once, so messages are pumped at least once; a negative MS skips the loop.
        /// </summary>
        public static DateTime Delay(int MS)
        {
            DateTime ThisMoment = DateTime.Now;
            TimeSpan duration = new TimeSpan(0, 0, 0, 0, MS);
            DateTime AfterWards = ThisMoment.Add(duration);

            while (AfterWards >= ThisMoment)
            {
                System.Windows.Forms.Application.DoEvents();
                ThisMoment = DateTime.Now;
            }

            return DateTime.Now;
        }

        /// <summary>
        /// Editor에서 새로운 이벤트가 추가되었다면 아이템 목록에 추가해준다.
        /// </summary>
        private void checkNewEventOrDeletedEvent(bool saveChanges)
        {
            // Set whenever an entry is added or removed in any of the five categories, and checked
            // at the end to decide whether to save.
            Boolean hasChanged = false;

            // New kinds are appended in the order SortEnum.SortByStringValue yields, after the
            // entries already in the list, so a stored user order is kept and only newcomers go to
            // the end.
            foreach (EventType item in SortEnum.SortByStringValue(Enum.GetValues(typeof(EventType))))
            {
                // Kinds that isNotUsedEvent reports are never added here, and the removal pass
                // below drops any stored entry for them.
                if (ScenarioItem.isNotUsedEvent(item.ToString()))
                {
                    continue;
                }

                Boolean isAlreadyCreated = false;
                foreach (ItemIconProperty iip in eventItemList)
                {
                    if (iip.typeName == item.ToString())
                    {
                        isAlreadyCreated = true;
                    }
                }

                if (isAlreadyCreated == false)
                {
                    ItemIconProperty newData = new ItemIconProperty();
                    newData.enumType = typeof(EventType);
                    newData.typeName = item.ToString();
                    // Kinds found during sync start as non-favourites, unlike init, which asks
                    // isDefaultFavorite; Delay, for example, is flagged by init but would be added
                    // here unflagged if it were missing from a stored list.
                    newData.isFavorite = false;
                    eventItemList.Add(newData);
                    hasChanged = true;
                }
            }

            foreach (VerifyType item in SortEnum.SortByStringValue(Enum.GetValues(typeof(VerifyType))))
            {
                // Same filtering as for events: unused verification kinds are neither added nor
                // kept.
                if (ScenarioItem.isNotUsedEvent(item.ToString()))
                {
                    continue;
                }

                Boolean isAlreadyCreated = false;
                foreach (ItemIconProperty iip in verifyItemList)
                {
                    if (iip.typeName == item.ToString())
                    {
                        isAlreadyCreated = true;
                    }
                }

                if (isAlreadyCreated == false)
                {
                    ItemIconProperty newData = new ItemIconProperty();
                    newData.enumType = typeof(VerifyType);
                    newData.typeName = item.ToString();
                    newData.isFavorite = false;
                    verifyItemList.Add(newData);
                    hasChanged = true;
                }
            }

            // System call and debug report kinds are not checked with isNotUsedEvent, so every
            // value of these enums gets an entry.
            foreach (SystemCallType item in SortEnum.SortByStringValue(Enum.GetValues(typeof(SystemCallType))))
            {
                Boolean isAlreadyCreated = false;
                foreach (ItemIconProperty iip in systemCallItemList)
                {
                    if (iip.typeName == item.ToString())
                    {
                        isAlreadyCreated = true;
                    }
                }
                
                if (isAlreadyCreated == false)
                {
                    ItemIconProperty newData = new ItemIconProperty();
                    newData.enumType = typeof(SystemCallType);
                    newData.typeName = item.ToString();
                    newData.isFavorite = false;
                    systemCallItemList.Add(newData);
                    hasChanged = true;
                }
            }

            foreach (DebugReportType item in SortEnum.SortByStringValue(Enum.GetValues(typeof(DebugReportType))))
            {
                Boolean isAlreadyCreated = false;
                foreach (ItemIconProperty iip in debugReportItemList)
                {
                    if (iip.typeName == item.ToString())
                    {
                        isAlreadyCreated = true;
                    }
                }

                if (isAlreadyCreated == false)
                {
                    ItemIconProperty newData = new ItemIconProperty();
                    newData.enumType = typeof(DebugReportType);
                    newData.typeName = item.ToString();
                    newData.isFavorite = false;
                    debugReportItemList.Add(newData);
                    hasChanged = true;
                }
            }

            // 기존의 plugin을 다 체크해 본다.
            if (pm != null) {
                
                // Each plugin from pm either rebinds the stored entry with the same name or gets a
                // new non-favourite entry; isNewPlugin is set true when a match was found, so the
                // add happens only when it stays false.
                foreach (Plugin newPlugin in pm.getPluginList())
                {
                    bool isNewPlugin = false;
                    foreach (ItemIconProperty pluginItem in pluginItemList)
                    {
                        if (pluginItem.typeName == newPlugin.name)
                        {
                            // Entries may carry no plugin reference after JSON loading; this
                            // assignment is what lets later lookups through plugin, such as
                            // display_name in reorderPluginType or icon in getItemIcon, work on
                            // them.
                            pluginItem.plugin = newPlugin;
                            isNewPlugin = true;
                        }
                    }

                    if (isNewPlugin == false)
                    {
                        ItemIconProperty newData = new ItemIconProperty();
                        newData.enumType = typeof(PluginType);
                        newData.typeName = newPlugin.name;
                        newData.isFavorite = false;
                        newData.plugin = newPlugin;
                        pluginItemList.Add(newData);

                        hasChanged = true;
                    }
                }

                // After rebinding, an entry whose plugin is still null was matched by name neither
                // here nor in fromJson, and is queued for removal.
                List<ItemIconProperty> deletedPluginList = new List<ItemIconProperty>();

                foreach (ItemIconProperty itemIcon in pluginItemList)
                {
                    if (itemIcon.plugin == null)
                    {
                        deletedPluginList.Add(itemIcon);
                        continue;
                    }
                    // The entry records the first element of pm.getVersionList for its plugin name
                    // as current_plugin_version.
                    itemIcon.current_plugin_version = pm.getVersionList(itemIcon.plugin.name)[0];

                    if (itemIcon.plugin == null)
                    {
                        deletedPluginList.Add(itemIcon);
                    }
                }

                // Removal runs after the loop because changing a List<T> while enumerating it with
                // foreach throws InvalidOperationException; the tempList passes below follow the
                // same pattern.
                foreach (ItemIconProperty itemIcon in deletedPluginList)
                {
                    Logger.Info("delete plugin from operation list => {0}", itemIcon.typeName);
                    pluginItemList.Remove(itemIcon);
                }

            }

            // Editor에서 이벤트가 삭제되서 더이상 사용되지 않는 이벤트가 있다면 아이템 목록에 삭제해준다.
            List<ItemIconProperty> tempList = new List<ItemIconProperty>();

            // An entry survives only if its typeName equals the name of a current EventType value
            // that isNotUsedEvent accepts. An entry stored under a name no longer in the enum, or
            // one for a kind now reported unused, lands in tempList and sets hasChanged.
            foreach (ItemIconProperty item in eventItemList)
            {
                Boolean mustBeDeleted = true;
                foreach (EventType value in Enum.GetValues(typeof(EventType)))
                {
                    if (ScenarioItem.isNotUsedEvent(value.ToString()))
                    {
                        continue;
                    }

                    if (item.typeName == value.ToString())
                    {
                        mustBeDeleted = false;
                    }
                }

                if (mustBeDeleted)
                {
                    tempList.Add(item);
                    hasChanged = true;
                }
            }

            foreach (ItemIconProperty item in tempList)
            {
                eventItemList.Remove(item);
            }

            // tempList is reused for each category, so it is cleared before the next pass.
            tempList.Clear();

            foreach (ItemIconProperty item in verifyItemList)
            {
                Boolean mustBeDeleted = true;

                foreach (VerifyType value in Enum.GetValues(typeof(VerifyType)))
                {
                    if (ScenarioItem.isNotUsedEvent(value.ToString()))
                    {
                        continue;
                    }

                    if (item.typeName == value.ToString())
                    {
                        mustBeDeleted = false;
                    }
                }

                if (mustBeDeleted)
                {
                    tempList.Add(item);
                    hasChanged = true;
                }
            }

            foreach (ItemIconProperty item in tempList)
            {
                verifyItemList.Remove(item);
            }

            tempList.Clear();

            // Without the isNotUsedEvent filter, a system call entry is removed only when its name
            // is missing from SystemCallType, and the same holds for debug reports below.
            foreach (ItemIconProperty item in systemCallItemList)
            {
                Boolean mustBeDeleted = true;

                foreach (SystemCallType value in Enum.GetValues(typeof(SystemCallType)))
                {
                    if (item.typeName == value.ToString())
                    {
                        mustBeDeleted = false;
                    }
                }

                if (mustBeDeleted)
                {
                    tempList.Add(item);
                    hasChanged = true;
                }
            }

            foreach (ItemIconProperty item in tempList)
            {
                systemCallItemList.Remove(item);
            }

            tempList.Clear();


            foreach (ItemIconProperty item in debugReportItemList)
            {
                Boolean mustBeDeleted = true;
                foreach (DebugReportType value in Enum.GetValues(typeof(DebugReportType)))
                {
                    if (item.typeName == value.ToString())
                    {
                        mustBeDeleted = false;
                    }
                }

                if (mustBeDeleted)
                {
                    tempList.Add(item);
                    hasChanged = true;
                }
            }
            foreach (ItemIconProperty item in tempList)
            {
                debugReportItemList.Remove(item);
            }
            tempList.Clear();

            // Without a plugin manager every plugin entry is queued, emptying pluginItemList;
            // hasChanged is not set in this branch, so this alone never causes a save.
            if (pm == null && pluginItemList != null)
            {
                tempList.AddRange(pluginItemList);

            }
            else
            {

                // With a manager, entries whose typeName matches no plugin name in
                // pm.getPluginList are removed and counted as a change.
                foreach (ItemIconProperty item in pluginItemList)
                {
                    Boolean mustBeDeleted = true;
                    foreach (Plugin newPlugin in pm.getPluginList())
                    {
                        if (item.typeName == newPlugin.name)
                        {
                            mustBeDeleted = false;
                        }
                    }

                    if (mustBeDeleted)
                    {
                        tempList.Add(item);
                        hasChanged = true;
                    }
                }
            }

            foreach (ItemIconProperty item in tempList)
            {
                pluginItemList.Remove(item);
            }

            // The config is written back only when something was added or removed, and only for
            // lists loaded from it. Rebinding plugins alone does not trigger a save.
            if (hasChanged && saveChanges)
            {
                Options.registerItemIconConfig(this.toJson());
            }
        }

        /// <summary>
        /// Appends one entry per enum value, in Enum.GetValues order, to each list without clearing
        /// it, so it expects the empty lists of a new instance; a second call appends a second copy
        /// of each entry.
        /// </summary>
        public void init() {
            // Unlike the sync step, no isNotUsedEvent filter is applied, so unused kinds enter the
            // lists and are removed when the constructor runs checkNewEventOrDeletedEvent.
            for (int i = 0; i < Enum.GetNames(typeof(EventType)).Length; i++)
            {
                EventType item = (EventType)Enum.GetValues(typeof(EventType)).GetValue(i);
                ItemIconProperty newData = new ItemIconProperty();
                newData.enumType = typeof(EventType);
                newData.typeName = item.ToString();
                newData.isFavorite = isDefaultFavorite(item);
                eventItemList.Add(newData);
            }

            for (int i = 0; i < Enum.GetNames(typeof(VerifyType)).Length; i++)
            {
                VerifyType item = (VerifyType)Enum.GetValues(typeof(VerifyType)).GetValue(i);
                ItemIconProperty newData = new ItemIconProperty();
                newData.enumType = typeof(VerifyType);
                newData.typeName = item.ToString();
                newData.isFavorite = isDefaultFavorite(item);
                verifyItemList.Add(newData);
            }

            for (int i = 0; i < Enum.GetNames(typeof(SystemCallType)).Length; i++)
            {
                SystemCallType item = (SystemCallType)Enum.GetValues(typeof(SystemCallType)).GetValue(i);
                ItemIconProperty newData = new ItemIconProperty();
                newData.enumType = typeof(SystemCallType);
                newData.typeName = item.ToString();
                newData.isFavorite = isDefaultFavorite(item);
                systemCallItemList.Add(newData);
            }

            for (int i = 0; i < Enum.GetNames(typeof(DebugReportType)).Length; i++)
            {
                DebugReportType item = (DebugReportType)Enum.GetValues(typeof(DebugReportType)).GetValue(i);
                ItemIconProperty newData = new ItemIconProperty();
                newData.enumType = typeof(DebugReportType);
                newData.typeName = item.ToString();
                newData.isFavorite = isDefaultFavorite(item);
                debugReportItemList.Add(newData);
            }

            // Plugin entries get only a type and name here; isFavorite keeps the property's
            // default and plugin stays unset until the sync step binds it by name.
            if (pm != null)
            {
                for (int i = 0; i < pm.getPluginList().Count; i++)
                {
                    Plugin item = pm.getPluginList()[i];
                    ItemIconProperty newData = new ItemIconProperty();
                    newData.enumType = typeof(PluginType);
                    newData.typeName = item.name;
                    pluginItemList.Add(newData);
                }
            }
        }

        /// <summary>
        /// 기본적으로 보여줄 아이템들 인지를 체크한다.
        /// </summary>
        /// <param name="type">타입</param>
        /// <returns>최초로 실행했을 때에 보여줄 아이템인지 여부</returns>
        public Boolean isDefaultFavorite(EventType type)
        {
            // Linear scan over the small default array: Delay returns true, while MouseClick
            // returns false because it is not listed.
            foreach (EventType value in BasicEventItems)
            {
                if (value == type)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// CompareImage is the only verification kind in the default array.
        /// </summary>
        public Boolean isDefaultFavorite(VerifyType type)
        {
            foreach (VerifyType value in BasicVerificationItems)
            {
                if (value == type)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ExecuteProcess is the only system call kind in the default array.
        /// </summary>
        public Boolean isDefaultFavorite(SystemCallType type)
        {
            foreach (SystemCallType value in BasicSystemCallItems)
            {
                if (value == type)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// No debug report kind starts as a favourite, whatever value is passed.
        /// </summary>
        public Boolean isDefaultFavorite(DebugReportType type)
        {
            return false;
        }

        /// <summary>
        /// With favoriteOnly, FindAll returns a new list holding the same entry objects; without it
        /// the live list is returned, so adding or removing through the result changes the manager
        /// directly. The other getters follow the same rule.
        /// </summary>
        public List<ItemIconProperty> getEventItemList(Boolean favoriteOnly)
        {
            if (favoriteOnly)
            {
                return eventItemList.FindAll(p => p.isFavorite == true);
            }
            else
            {
                return eventItemList;
            }
        }

        public List<ItemIconProperty> getVerifyTypeList(Boolean favoriteOnly)
        {
            if (favoriteOnly)
            {
                return verifyItemList.FindAll(p => p.isFavorite == true);
            }
            else
            {
                return verifyItemList;
            }
        }

        /// <summary>
        /// Reads the combined list, which only reorderVerifyType or stored JSON fill, so it is
        /// empty until one of them has done so.
        /// </summary>
        public List<ItemIconProperty> getVerifyTypeListForOperationList(Boolean favoriteOnly)
        {
            if (favoriteOnly)
            {
                return verifyAndPluginItemList.FindAll(p => p.isFavorite == true);
            }
            else
            {
                return verifyAndPluginItemList;
            }
        }

        public List<ItemIconProperty> getSystemCallTypeList(Boolean favoriteOnly)
        {
            if (favoriteOnly)
            {
                return systemCallItemList.FindAll(p => p.isFavorite == true);
            }
            else
            {
                return systemCallItemList;
            }
        }

        /// <summary>
        /// The second block runs only when favoriteOnly is false, because the first branch already
        /// returned.
        /// </summary>
        public List<ItemIconProperty> getDebugReportTypeList(Boolean favoriteOnly)
        {
            if (favoriteOnly)
            {
                return debugReportItemList.FindAll(p => p.isFavorite == true);
            }
            {
                return debugReportItemList;
            }
        }

        public List<ItemIconProperty> getPluginTypeList(Boolean favoriteOnly)
        {
            if (favoriteOnly)
            {
                return pluginItemList.FindAll(p => p.isFavorite == true);
            }
            else
            {
                return pluginItemList;
            }
        }

        /// <summary>
        /// Dispatches on enumType to the matching reorder method, then saves the whole object as
        /// JSON, even when enumType matched none of the five types. Any exception is logged and
        /// rethrown before the save, so a failed reorder leaves the stored config unchanged.
        /// </summary>
        public void saveItemIconSetting(Type enumType, Dictionary<String, Boolean> itemTypeNameList)
        {
            try
            {
                if (enumType == typeof(EventType))
                {
                    reorderEventType(itemTypeNameList);
                }
                else if (enumType == typeof(VerifyType))
                {
                    reorderVerifyType(itemTypeNameList);
                }
                else if (enumType == typeof(SystemCallType))
                {
                    reorderSystemCallType(itemTypeNameList);
                }
                else if (enumType == typeof(DebugReportType))
                {
                    reorderDebugReportType(itemTypeNameList);
                }
                else if (enumType == typeof(PluginType))
                {
                    reorderPluginType(itemTypeNameList);
                }

                Options.registerItemIconConfig(this.toJson());
            }
            catch (Exception e)
            {
                Logger.Error("Save item icon settings... error => {0}", e.ToString());
                throw e;
            }
        }

        /// <summary>
        /// Keys are the display strings from StringEnum.GetStringValue, not typeName. Each key's
        /// entry gets the dictionary's flag and is placed in the order the keys enumerate, and
        /// entries whose string is not among the keys are left out. A key matching no entry makes
        /// Find return null and the assignment throw, which saveItemIconSetting logs and rethrows.
        /// </summary>
        private void reorderEventType(Dictionary<String, Boolean> itemTypeNameList)
        {
            List<ItemIconProperty> tempEventItemList = new List<ItemIconProperty>();

            foreach (String itemTypeName in itemTypeNameList.Keys)
            {
                ItemIconProperty iip = eventItemList.Find(p => StringEnum.GetStringValue((EventType)Enum.Parse(typeof(EventType), p.typeName)) == itemTypeName);
                iip.isFavorite = itemTypeNameList[itemTypeName];
                tempEventItemList.Add(iip);
            }
            // Clearing the old list before the swap empties any list reference a caller got
            // earlier from getEventItemList(false); the new entries already sit in the temporary
            // list and are unaffected.
            eventItemList.Clear();

            eventItemList = tempEventItemList;
        }

        /// <summary>
        /// Keys may name verification kinds or plugins. A verification key is found in
        /// verifyItemList and goes into both lists. For a plugin key, Find returns null, the flag
        /// assignment throws NullReferenceException, and the catch block finds the plugin entry by
        /// display_name and adds it to the combined list only. For keys A (a verification) then B
        /// (a plugin), verifyItemList becomes [A] and verifyAndPluginItemList becomes [A, B].
        /// </summary>
        private void reorderVerifyType(Dictionary<String, Boolean> itemTypeNameList)
        {
            List<ItemIconProperty> tempVerifyItemList = new List<ItemIconProperty>();
            // The combined list is rebuilt from scratch on every call and holds exactly what this
            // dictionary lists.
            verifyAndPluginItemList.Clear();
            foreach (String itemTypeName in itemTypeNameList.Keys)
            {
                try
                {
                    ItemIconProperty iip = verifyItemList.Find(p => StringEnum.GetStringValue((VerifyType)Enum.Parse(typeof(VerifyType), p.typeName)) == itemTypeName);
                    iip.isFavorite = itemTypeNameList[itemTypeName];
                    tempVerifyItemList.Add(iip);
                    verifyAndPluginItemList.Add(iip);
                }
                catch
                {
                    ItemIconProperty iip = pluginItemList.Find(x => x.plugin.display_name == itemTypeName);
                    iip.isFavorite = itemTypeNameList[itemTypeName];
                    verifyAndPluginItemList.Add(iip);
                }
                
            }
            // Verification entries missing from the keys drop out of verifyItemList, as in the
            // other reorder methods.
            verifyItemList.Clear();

            verifyItemList = tempVerifyItemList;
        }

        private void reorderSystemCallType(Dictionary<String, Boolean> itemTypeNameList)
        {
            List<ItemIconProperty> tempSystemCallItemList = new List<ItemIconProperty>();

            foreach (String itemTypeName in itemTypeNameList.Keys)
            {
                ItemIconProperty iip = systemCallItemList.Find(p => StringEnum.GetStringValue((SystemCallType)Enum.Parse(typeof(SystemCallType), p.typeName)) == itemTypeName);
                iip.isFavorite = itemTypeNameList[itemTypeName];
                tempSystemCallItemList.Add(iip);
            }
            systemCallItemList.Clear();

            systemCallItemList = tempSystemCallItemList;
        }

        private void reorderDebugReportType(Dictionary<String, Boolean> itemTypeNameList)
        {
            List<ItemIconProperty> tempDebugReportItemList = new List<ItemIconProperty>();

            foreach (String itemTypeName in itemTypeNameList.Keys)
            {
                ItemIconProperty iip = debugReportItemList.Find(p => StringEnum.GetStringValue((DebugReportType)Enum.Parse(typeof(DebugReportType), p.typeName)) == itemTypeName);
                iip.isFavorite = itemTypeNameList[itemTypeName];
                tempDebugReportItemList.Add(iip);
            }
            debugReportItemList.Clear();

            debugReportItemList = tempDebugReportItemList;
        }

        /// <summary>
        /// The new plugin list begins with the combined list's plugin entries that have a bound
        /// plugin, followed by the entries named by the dictionary in key order.
        /// </summary>
        private void reorderPluginType(Dictionary<String, Boolean> itemTypeNameList)
        {
            List<ItemIconProperty> tempPluginItemList = new List<ItemIconProperty>();
            //기존에 prismscraper 만 하는 것이 아니라,
            // 다른 친구들을 합쳐서 한 객체에 넣어준다.

            tempPluginItemList.AddRange( verifyAndPluginItemList.FindAll(x => x.plugin != null));

            foreach (String itemTypeName in itemTypeNameList.Keys)
            {                
                // Keys are matched against plugin.display_name, whereas the sync step matches
                // typeName against plugin.name, so this lookup needs each entry's plugin already
                // bound.
                ItemIconProperty iip = pluginItemList.Find(x => x.plugin.display_name == itemTypeName);
                iip.isFavorite = itemTypeNameList[itemTypeName];

                tempPluginItemList.Add(iip);
            }
            pluginItemList.Clear();

            pluginItemList = tempPluginItemList;
        }

        /// <summary>
        /// A known division with a parseable type string goes to the per-enum overload; a string
        /// Enum.Parse cannot read throws, which is logged and answered with BlankIcon. An unknown
        /// division, or a plugin item without a found and bound entry, falls through to null, so
        /// callers can get either BlankIcon or null when no icon exists.
        /// </summary>
        public Image getItemIcon(ScenarioItem item)
        {
            try
            {
                if (item.itemDivisionType == ItemDivisionType.Event.ToString())
                {
                    EventType et = (EventType)Enum.Parse(typeof(EventType), item.eventType);
                    return getItemIcon(et);
                }
                else if (item.itemDivisionType == ItemDivisionType.Verification.ToString())
                {
                    VerifyType vt = (VerifyType)Enum.Parse(typeof(VerifyType), item.verifyType);
                    return getItemIcon(vt);
                }
                else if (item.itemDivisionType == ItemDivisionType.SystemCall.ToString())
                {
                    SystemCallType st = (SystemCallType)Enum.Parse(typeof(SystemCallType), item.systemCallType);
                    return getItemIcon(st);
                }
                else if (item.itemDivisionType == ItemDivisionType.DebugReport.ToString())
                {
                    DebugReportType dt = (DebugReportType)Enum.Parse(typeof(DebugReportType), item.debugReportType);
                    return getItemIcon(dt);
                }
                else if (item.itemDivisionType == ItemDivisionType.Plugin.ToString())
                {

                    // Plugin items are looked up by typeName, which holds the plugin's name, not
                    // its display_name.
                    ItemIconProperty iip = pluginItemList.Find(x => x.typeName == item.pluginType);
                    if (iip != null && iip.plugin != null)
                    {
                        return iip.plugin.icon;
                    }
                }
            }
            catch(Exception e)
            {
                Logger.Error("getItemIcon error => {0}", e.ToString());
                return Resource.ItemIcons.BlankIcon;
            }
            return null;
        }

        public Image getItemIcon(EventType type)
        {
            // Values without a case, including enum members not listed here, get BlankIcon;
            // SetProfile and SetVariable share one icon.
            switch (type)
            {
                case EventType.BrowserScript:
                    return Resource.ItemIcons.BrowserScript;
                case EventType.Delay:
                    return Resource.ItemIcons.Delay;
                case EventType.HTMLAction:
                    return Resource.ItemIcons.HTMLAction;
                case EventType.MouseClick:
                    return Resource.ItemIcons.MouseClick;
                case EventType.Scroll:
                    return Resource.ItemIcons.Scroll;
                case EventType.Navigate:
                    return Resource.ItemIcons.Navigate;
                case EventType.SearchImage:
                    return Resource.ItemIcons.SearchImage;
                case EventType.OtherWindow:
                    return Resource.ItemIcons.OtherWindow;
                case EventType.InputKey:
                    return Resource.ItemIcons.InputKey;
                case EventType.CropImageEvent:
                    return Resource.ItemIcons.CropImageEvent_8;
                case EventType.OCR:
                    return Resource.ItemIcons.OCR;
                case EventType.ReadMessageFinal:
                    return Resource.ItemIcons.ReadMessageFinal;
                case EventType.Repeat:
                    return Resource.ItemIcons.Repeat;
                case EventType.TypeKeys:
                    return Resource.ItemIcons.TypeKeys;
                case EventType.RunModule:
                    return Resource.ItemIcons.RunModule;
                case EventType.SendEmail:
                    return Resource.ItemIcons.SendEmail;
                case EventType.ClearCache:
                    return Resource.ItemIcons.ClearCache;
                case EventType.EndScenario:
                    return Resource.ItemIcons.EndScenario;
                case EventType.EndStep:
                    return Resource.ItemIcons.EndStep;
                case EventType.SetProfile:
                case EventType.SetVariable:
                    return Resource.ItemIcons.SetVariable;
                case EventType.UserModule:
                    return Resource.ItemIcons.UserModule;
                case EventType.Excel:
                    return Resource.ItemIcons.Excel;
                case EventType.UserInput:
                    return Resource.ItemIcons.UserInputPopup;
                case EventType.CSV:
                    return Resource.ItemIcons.CSV;
                case EventType.WindowObject:
                    return Resource.ItemIcons.WindowObject;
                case EventType.GotoStep:
                    return Resource.ItemIcons.Goto;
                case EventType.DataFunc:
                    return Resource.ItemIcons.function;
                case EventType.CaseEvent:
                    return Resource.ItemIcons.case_icon;
                case EventType.RunScenario:
                    return Resource.ItemIcons.ExecuteScenario;
                case EventType.BlockInputPFhdSdk:
                    return Resource.ItemIcons.BlockUserInput;
                default:
                    return Resource.ItemIcons.BlankIcon;
            }
        }

        /// <summary>
        /// As with events, any verification, system call or debug report value without a case in
        /// these switches gets BlankIcon.
        /// </summary>
        public Image getItemIcon(VerifyType type)
        {
            switch (type)
            {
                case VerifyType.Component:
                    return Resource.ItemIcons.Component;
                case VerifyType.Document:
                    return Resource.ItemIcons.Document;
                case VerifyType.Frame:
                    return Resource.ItemIcons.Frame;
                case VerifyType.CompareImage:
                    return Resource.ItemIcons.CompareImage;
                case VerifyType.WaitingPopup:
                    return Resource.ItemIcons.WatingPopup;
                case VerifyType.TextMatch:
                    return Resource.ItemIcons.TextMatch;
                case VerifyType.Condition:
                    return Resource.ItemIcons._if;
                case VerifyType.ImageCount:
                    return Resource.ItemIcons.ChangeImage;
                case VerifyType.WaitingHTML:
                    return Resource.ItemIcons.WaitingHTML;
                default:
                    return Resource.ItemIcons.BlankIcon;
            }
        }

        public Image getItemIcon(SystemCallType type)
        {
            switch (type)
            {
                case SystemCallType.ClosePopup:
                    return Resource.ItemIcons.ClosePopup;
                case SystemCallType.DeleteFile:
                    return Resource.ItemIcons.DeleteFile;
                case SystemCallType.ExecuteProcess:
                    return Resource.ItemIcons.ExecuteProcess;
                case SystemCallType.StopProcess:
                    return Resource.ItemIcons.StopProcess;
                default:
                    return Resource.ItemIcons.BlankIcon;
            }
        }

        public Image getItemIcon(DebugReportType type)
        {
            switch (type)
            {
                case DebugReportType.Beep:
                    return Resource.ItemIcons.Beep;
                case DebugReportType.Popup:
                    return Resource.ItemIcons.Popup;
                case DebugReportType.UserInputPopup:
                    return Resource.ItemIcons.UserInputPopup;
                case DebugReportType.ViewVariables:
                    return Resource.ItemIcons.ViewVariables;
                default:
                    return Resource.ItemIcons.BlankIcon;
            }
        }

        /// <summary>
        /// Newtonsoft writes public properties and fields by default, so the six lists go out and
        /// the private pm and pf fields do not.
        /// </summary>
        public string toJson()
        {

            String str = JsonConvert.SerializeObject(this);
            return str;
        }

        /// <summary>
        /// Ipc등 상대 exe에서 호출할 떄에는 pm이 null로 들어온다.
        /// 플러그인 부분은, 1) 상대 client(editor)프로세스에서 로딩하기, 2) 실행 주체(solution exe)에서 로딩하기.
        /// 로 나뉜다. 그래서 만약에 ipc등으로 상대 exe에서 호출할 때에는 pm이 null이기 때문에... 
        /// 1)번으로 만들어 준다.
        /// </summary>
        public ItemIconManager fromJson(string json)
        {
            // Deserialization goes through the parameterless constructor, so tmpIIM has no pm; the
            // binding below uses this instance's pm instead.
            ItemIconManager tmpIIM = JsonConvert.DeserializeObject<ItemIconManager>(json);
            // plugin manager를 내려보내면 이 플러그인 리스트(IPC통신 받은 json에서 날라온)이 덮어씌어져 버린다. 이렇게 plugin 화 되어 있지 않으면, 자동으로 덮어쓰자.
            if (tmpIIM.pluginItemList != null && pm != null && pm.getPluginList() != null)
            {
                // Only entries with no plugin are bound, by name; if pm has no plugin with that
                // name, Find returns null and the entry stays unbound, which the sync step later
                // treats as deleted.
                foreach (ItemIconProperty iip in tmpIIM.pluginItemList)
                {
                    if (iip != null && iip.plugin == null)
                    {
                        iip.plugin = pm.getPluginList().Find(plugin => plugin.name == iip.typeName);

                    }
                }
            }

            // Resource는 Plugin에 근거해서 같이 Overwrite된다. 즉 플러그인 데이터를 UI에 최신화하기 위해 dll을 받아오는ㄴㄷ, 여기에 또 뭔가를 세팅해 줘야 함...
            // 근데 덮어씌워지는 문제가 있어서...
            if (tmpIIM.verifyAndPluginItemList != null && pm != null && pm.getPluginList() != null)
            {
                // The sync step never prunes the combined list, so entries left unbound here stay
                // in it; reorderPluginType skips them by filtering on plugin != null.
                foreach (ItemIconProperty iip in tmpIIM.verifyAndPluginItemList)
                {
                    if (iip != null && iip.plugin == null)
                    {
                        iip.plugin = pm.getPluginList().Find(plugin => plugin.name == iip.typeName);

                    }
                }
            }

            return tmpIIM;
        }
        
        /// <summary>
        /// Dereferences pm directly, unlike init and the sync step, so it needs an instance created
        /// with a plugin manager.
        /// </summary>
        public List<Plugin> getPluginListFromPluginManager()
        {
            return pm.getPluginList();
        }

        /// <summary>
        /// Returns the manager given to the constructor, or null for an instance made by the
        /// parameterless constructor or returned by fromJson.
        /// </summary>
        public PluginManager getPluginManager()
        {
            return pm;
        }
    }


}
