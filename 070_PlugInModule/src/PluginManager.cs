/*
 * Builds the list of available plugins and a per-plugin record of official and private versions,
 * taking data from one of three sources depending on configuration. With no PPM host set, it reads
 * bundled official.json and private.json files. Otherwise, if the spec cache directory is missing,
 * it first runs venv dumpspec commands to seed version details and cache files. It then fetches a
 * plugin listing from the web API asynchronously and loads each listed plugin's spec from a cache
 * file or fetches it. All paths share allPluginList and detailByPlugin, and a finished list is
 * handed out through pluginListCreateCompleted. Version queries throw for names that no build pass
 * has recorded.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Resource;
using RestRequestClient;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using net.beltero.bsl.utils;
using net.beltero.pc.scenarioeditorUtils;
using HttpClientHelper;

namespace PlugInModule
{
  public class PluginManager
  {
    /// <summary>
    /// Cache file name inside the plugin spec directory: for name "x" and version "1.2.0" it gives
    /// "name=x,version=1.2.0.json". Writers and readers must pass the same name form to find the
    /// same file.
    /// </summary>
    private static readonly string PLUGIN_CACHE_FILE_FORMAT_NAME_VERSION = "name={0},version={1}.json";
    /// <summary>
    /// Each build method replaces this list with a new one. It stays null until one has run, which
    /// is why getPluginList substitutes an empty list.
    /// </summary>
    private List<Plugin> allPluginList;
    /// <summary>
    /// Receives progress as a percentage plus text. The values sent are 1 at start, 20 to 90 while
    /// listed entries are processed, and 90 at the end.
    /// </summary>
    public PluginManager.StatusCallback statusCallback;
    public PluginManager.PluginListCreateCompleted pluginListCreateCompleted;
    /// <summary>
    /// Keyed by plugin name. Each entry keeps separate official and private version lists and is
    /// what getVersionList and isPrivate consult.
    /// </summary>
    private Dictionary<string, PluginDetail> detailByPlugin = new Dictionary<string, PluginDetail>();
    /// <summary>
    /// The API listing task. createPluginListUsingJsonResult reads its Result only after the task
    /// has completed.
    /// </summary>
    private Task<JArray> jArrayTask;

    /// <summary>
    /// The constructor starts list building. In offline mode the list is complete before the
    /// callback runs. In online mode it may still be in progress when the constructor returns.
    /// </summary>
    public PluginManager(
      PluginManager.StatusCallback statusCallback,
      PluginManager.PluginListCreateCompleted pluginListCreateCompleted)
    {
      this.statusCallback = statusCallback;
      this.pluginListCreateCompleted = pluginListCreateCompleted;
      // An empty PPM host is treated as offline, and only the bundled JSON files are used.
      bool offlineMode = string.IsNullOrEmpty(Options.alabsPpmHost);
      if (offlineMode)
      {
        Thread thread = new Thread((ThreadStart) (() =>
        {
          try
          {
            this.createPluginListUsingFile();
          }
          catch (Exception ex)
          {
            Logger.Info("Error in createPluginListUsingFile() => {0}", (object) ex.ToString());
          }
        }))
        {
          IsBackground = true
        };
        thread.Start();
        // Joining makes allPluginList fully populated before the completion callback thread below
        // reads it.
        thread.Join();
        // This thread is not joined, so the constructor can return before the callback runs. It
        // invokes the constructor argument, not the field.
        new Thread((ThreadStart) (() =>
        {
          try
          {
            PluginManager.PluginListCreateCompleted listCreateCompleted = pluginListCreateCompleted;
            if (listCreateCompleted == null)
              return;
            listCreateCompleted(this.allPluginList);
          }
          catch (Exception ex)
          {
            Logger.Info("Error in createPluginListUsingVenv() => {0}", (object) ex.ToString());
          }
        }))
        {
          IsBackground = true
        }.Start();
      }
      else if (!Directory.Exists(Options.pluginSpecPath))
      {
        Thread thread = new Thread((ThreadStart) (() =>
        {
          try
          {
            this.createPluginListUsingVenv(offlineMode);
          }
          catch (Exception ex)
          {
            Logger.Info("Error in createPluginListUsingVenv() => {0}", (object) ex.ToString());
          }
        }))
        {
          IsBackground = true
        };
        thread.Start();
        thread.Join();
      }
      // Offline mode is finished here. The API path below needs the host settings.
      if (offlineMode)
        return;
      Thread thread1 = new Thread((ThreadStart) (() =>
      {
        try
        {
          PluginManager.StatusCallback statusCallback1 = this.statusCallback;
          if (statusCallback1 != null)
            statusCallback1(1, TextLib.InitPlugins);
          // This call only starts the API task and registers its continuation. The list itself is
          // built later by createPluginListUsingJsonResult.
          this.createPluginJsonListUsingSupervisor();
        }
        catch (Exception ex)
        {
          Logger.Info("Error in createPluginListUsingVenv() => {0}", (object) ex.ToString());
        }
      }));
      thread1.IsBackground = true;
      thread1.Start();
      // The wait ends when the thread exits, which happens right after the continuation is
      // registered. It does not wait for the API listing to finish.
      do
      {
        ControlEventUtil.Delay(100);
      }
      while (thread1.IsAlive);
    }

    /// <summary>
    /// Parses dumpspec JSON shaped as {key: spec, ...}. Each spec becomes a Plugin that is appended
    /// to pluginList when one is given. Its version is recorded in detailByPlugin under the private
    /// or official list, chosen by bPrivate, and the spec is written to the cache directory.
    /// Returns true when at least one cache step finished without an exception, including when the
    /// file already existed. Returns false for unparsable JSON or an empty object.
    /// </summary>
    private bool dumpSpecJsonToPluginList(
      string dumpSpecJson,
      List<Plugin> pluginList,
      bool bPrivate = false)
    {
      JObject jobject1 = (JObject) null;
      try
      {
        jobject1 = JObject.Parse(dumpSpecJson);
      }
      catch (Exception ex)
      {
        // A parse failure is logged rather than thrown, so callers see only a false result.
        Logger.Info("error when parsing StandardOutput to JObject => {0} \r\nStandardOutput => {1}", (object) ex.ToString(), (object) dumpSpecJson);
      }
      if (jobject1 != null)
      {
        Logger.Info("JObject count => {0}", (object) jobject1.Count);
        if (jobject1.Count.Equals(0))
          return false;
        // Property names are copied first because the loop indexes jobject1 by name. The plugin's
        // own name field, not this key, becomes the detailByPlugin key.
        List<string> list = jobject1.Properties().Select<JProperty, string>((Func<JProperty, string>) (p => p.Name)).ToList<string>();
        bool flag = false;
        foreach (string propertyName in list)
        {
          PluginJsonParser pluginJsonParser = new PluginJsonParser(jobject1[propertyName].ToString());
          Plugin plugin = pluginJsonParser.getPlugin();
          List<Plugin> pluginList1 = pluginList;
          if (pluginList1 != null)
            pluginList1.Add(plugin);
          List<string> stringList = new List<string>();
          // A blank version adds nothing, so a plugin can be registered with an empty version
          // list.
          if (!string.IsNullOrWhiteSpace(plugin.plugin_version))
            stringList.Add(plugin.plugin_version);
          if (!this.detailByPlugin.ContainsKey(plugin.name))
          {
            if (bPrivate)
              this.detailByPlugin.Add(plugin.name, new PluginDetail()
              {
                privateVersionLIst = stringList
              });
            else
              this.detailByPlugin.Add(plugin.name, new PluginDetail()
              {
                OfficialVersionLIst = stringList
              });
          }
          else if (bPrivate)
          {
            if (this.detailByPlugin[plugin.name].privateVersionLIst == null)
            {
              this.detailByPlugin[plugin.name].privateVersionLIst = stringList;
            }
            else
            {
              this.detailByPlugin[plugin.name].privateVersionLIst.AddRange((IEnumerable<string>) stringList);
              // Distinct keeps repeated passes, such as official.json plus API data, from listing
              // the same version twice.
              this.detailByPlugin[plugin.name].privateVersionLIst = this.detailByPlugin[plugin.name].privateVersionLIst.Distinct<string>().ToList<string>();
            }
          }
          else if (this.detailByPlugin[plugin.name].OfficialVersionLIst == null)
          {
            this.detailByPlugin[plugin.name].OfficialVersionLIst = stringList;
          }
          else
          {
            this.detailByPlugin[plugin.name].OfficialVersionLIst.AddRange((IEnumerable<string>) stringList);
            this.detailByPlugin[plugin.name].OfficialVersionLIst = this.detailByPlugin[plugin.name].OfficialVersionLIst.Distinct<string>().ToList<string>();
          }
          // arrangeList is called after every change so versionList and the display list reflect
          // the merged official and private versions.
          this.detailByPlugin[plugin.name].arrangeList();
          string path = string.Empty;
          try
          {
            string pluginSpecPath = Options.getPluginSpecPath();
            string withVersion = pluginJsonParser.getPlugin().orgName;
            // The file name uses orgName, while the detailByPlugin key uses name. For example,
            // orgName "o" with version "2.0.1" gives "name=o,version=2.0.1.json".
            path = Path.Combine(pluginSpecPath, string.Format(PluginManager.PLUGIN_CACHE_FILE_FORMAT_NAME_VERSION, (object) withVersion, (object) pluginJsonParser.getPlugin().plugin_version));
            if (!Directory.Exists(pluginSpecPath))
              Directory.CreateDirectory(pluginSpecPath);
            // An existing cache file is never overwritten, so the first saved spec for a name and
            // version pair is kept.
            if (!File.Exists(path))
              File.WriteAllText(path, jobject1[propertyName].ToString());
            flag = true;
          }
          catch (Exception ex)
          {
            Logger.Info("error when save dumpspec jsonfile to cache directory => {0}", (object) ex.ToString(), (object) path);
          }
        }
        return flag;
      }
      return false;
    }

    /// <summary>
    /// Sorts in place by display name. Entries with an empty display name come first. Others are
    /// compared with any leading TextLib.PrivateTag removed, so a private plugin sorts beside an
    /// official one of the same name rather than in a separate block.
    /// </summary>
    private static void sortPluginList(List<Plugin> pluginList)
    {
      pluginList.Sort((Comparison<Plugin>) ((x, y) =>
      {
        if (string.IsNullOrEmpty(x.display_name) && string.IsNullOrEmpty(y.display_name))
          return 0;
        if (string.IsNullOrEmpty(x.display_name))
          return -1;
        if (string.IsNullOrEmpty(y.display_name))
          return 1;
        int num = 0;
        try
        {
          string display_name1 = x.display_name;
          string display_name2 = y.display_name;
          string index1 = display_name1.StartsWith(TextLib.PrivateTag) ? display_name1.Substring(TextLib.PrivateTag.Length) : display_name1;
          string str = display_name2.StartsWith(TextLib.PrivateTag) ? display_name2.Substring(TextLib.PrivateTag.Length) : display_name2;
          // string.CompareTo uses the current culture. Any exception leaves num at 0, so that pair
          // is treated as equal.
          num = index1.CompareTo(str);
        }
        catch
        {
        }
        return num;
      }));
    }

    private void statusCallback1(string status)
    {
      PluginManager.StatusCallback statusCallback = this.statusCallback;
    }

    /// <summary>
    /// Runs as the continuation of jArrayTask. It keeps listed entries that are default, activated
    /// or not purchased. For each one it merges its versions into detailByPlugin, picks
    /// versionList[0] as the version to load, and loads that spec from cache or fetches it. It then
    /// sorts the list and fires the completion callback. A null task returns without calling the
    /// callback. A null result skips the loop but still reports 90 and calls the callback.
    /// </summary>
    private void createPluginListUsingJsonResult()
    {
      if (this.jArrayTask == null)
        return;
      JToken result = this.jArrayTask.Result;
      if (result != null && result is JArray)
      {
        int num = 0;
        int count = ((JArray) result).Count;
        RestRequestClient.PerfReporting.sendPerfReportingAsync(Options.apiHost, "Create plugin list", "Start", 0, "");
        Logger.Info("plugin list create ->> create plugin list [start]");
        foreach (JToken jtoken in result)
        {
          // Maps item progress onto 20–90. For example, item 3 of 10 gives 3/10*70 = 21, reported
          // as 41. The last item always reports 90.
          int percent = (int) ((float) ++num / (float) count * 70f);
          PluginManager.StatusCallback statusCallback1 = this.statusCallback;
          if (statusCallback1 != null)
            statusCallback1(percent + 20, string.Format("{2}  {0} / {1}", (object) num, (object) count, (object) TextLib.InitPlugins));
          if (jtoken is JObject)
          {
            // The explicit int casts throw if a present field is not numeric. The exception
            // escapes the continuation, and the callback is not reached.
            if (jtoken[(object) "is_default"] != null && (int) jtoken[(object) "is_default"] == 1 || jtoken[(object) "is_activate"] != null && (int) jtoken[(object) "is_activate"] == 1 || jtoken[(object) "is_purchased"] != null && (int) jtoken[(object) "is_purchased"] == 0)
            {
              string pluginName = (string) jtoken[(object) "plugin_name"];
              bool flag1 = jtoken[(object) "isPrivate"] != null && (bool) jtoken[(object) "isPrivate"];
              // is_purchased == 0 marks the plugin with showCoin on whichever Plugin instance is
              // loaded below.
              bool flag2 = jtoken[(object) "is_purchased"] != null && (int) jtoken[(object) "is_purchased"] == 0;
              string version = string.Empty;
              List<string> stringList = new List<string>();
              // An entry without versions in "detail" names no spec to load, so it is skipped.
              JArray jarray = (JArray) jtoken[(object) "detail"];
              if (jarray == null || jarray.Count == 0)
                continue;
              if (jarray != null)
              {
                foreach (JObject jobject in jarray)
                  stringList.Add((string) jobject["version"]);
                if (!this.detailByPlugin.ContainsKey(pluginName))
                {
                  if (flag1)
                    this.detailByPlugin.Add(pluginName, new PluginDetail()
                    {
                      privateVersionLIst = stringList
                    });
                  else
                    this.detailByPlugin.Add(pluginName, new PluginDetail()
                    {
                      OfficialVersionLIst = stringList
                    });
                }
                else if (flag1)
                {
                  if (this.detailByPlugin[pluginName].privateVersionLIst == null)
                  {
                    this.detailByPlugin[pluginName].privateVersionLIst = stringList;
                  }
                  else
                  {
                    this.detailByPlugin[pluginName].privateVersionLIst.AddRange((IEnumerable<string>) stringList);
                    this.detailByPlugin[pluginName].privateVersionLIst = this.detailByPlugin[pluginName].privateVersionLIst.Distinct<string>().ToList<string>();
                  }
                }
                else if (this.detailByPlugin[pluginName].OfficialVersionLIst == null)
                {
                  this.detailByPlugin[pluginName].OfficialVersionLIst = stringList;
                }
                else
                {
                  this.detailByPlugin[pluginName].OfficialVersionLIst.AddRange((IEnumerable<string>) stringList);
                  this.detailByPlugin[pluginName].OfficialVersionLIst = this.detailByPlugin[pluginName].OfficialVersionLIst.Distinct<string>().ToList<string>();
                }
                this.detailByPlugin[pluginName].arrangeList();
                // The version loaded is whatever arrangeList put first in versionList, which may
                // come from earlier passes as well as this entry's detail array.
                version = this.detailByPlugin[pluginName].versionList[0];
              }
              // This path lookup can also copy a temp dumpspec file into the cache. The
              // File.Exists check that follows sees the result of that copy.
              string cacheFileFullPathWithPpmCache = this.getCacheFileFullPathWithPpmCache(pluginName, version);
              if (File.Exists(cacheFileFullPathWithPpmCache))
              {
                Logger.Info("plugin list create ->> [{0}, {1}] cached", (object) pluginName, (object) version);
                Plugin plugin = new PluginJsonParser(File.ReadAllText(cacheFileFullPathWithPpmCache)).getPlugin();
                if (plugin != null)
                {
                  this.allPluginList.Add(plugin);
                  if (flag2)
                    plugin.showCoin = true;
                  // A cached spec may carry a different version string than the one chosen. The
                  // dumpspec is then rewritten so the loaded plugin reports the chosen version.
                  if (plugin.plugin_version != version)
                    plugin.dumpspec["plugin_version"] = (JToken) version;
                }
              }
              else
              {
                Logger.Info("plugin list create ->> [{0}, {1}] not cached.", (object) pluginName, (object) version);
                // setSpecificPluginVersionToPluginList adds the plugin to allPluginList itself, so
                // it is not added again here.
                Plugin pluginListUsingDvenv = this.setSpecificPluginVersionToPluginList(pluginName, version);
                if (pluginListUsingDvenv != null)
                {
                  if (flag2)
                    pluginListUsingDvenv.showCoin = true;
                  if (pluginListUsingDvenv.plugin_version != version)
                    pluginListUsingDvenv.dumpspec["plugin_version"] = (JToken) version;
                }
              }
            }
          }
        }
        RestRequestClient.PerfReporting.sendPerfReportingAsync(Options.apiHost, "Create plugin list", "End", 0, "");
        Logger.Info("plugin list create ->> create plugin list [end]");
      }
      PluginManager.StatusCallback statusCallback = this.statusCallback;
      if (statusCallback != null)
        statusCallback(90, string.Format("{0}", (object) TextLib.InitPlugins));
      // Sorting happens only after all entries are added, so the callback receives an ordered
      // list.
      PluginManager.sortPluginList(this.allPluginList);
      PluginManager.PluginListCreateCompleted listCreateCompleted = this.pluginListCreateCompleted;
      if (listCreateCompleted == null)
        return;
      listCreateCompleted(this.allPluginList);
    }

    /// <summary>
    /// Returns the cache path for a name and version even when no file exists. If the file is
    /// missing but dumpspec-{name}-{version}.json exists in the temp directory, that file is copied
    /// into place first, and copy failures are ignored. Callers must still check File.Exists on the
    /// result.
    /// </summary>
    public string getCacheFileFullPathWithPpmCache(string plugin_name, string version)
    {
      string pluginSpecPath = Options.getPluginSpecPath();
      string withVersion = plugin_name;
      string path = Path.Combine(pluginSpecPath, string.Format(PluginManager.PLUGIN_CACHE_FILE_FORMAT_NAME_VERSION, (object) withVersion, (object) version));
      if (!File.Exists(path))
      {
        string tempDumpspecFile = Path.Combine(Path.GetTempPath(), string.Format("dumpspec-{0}-{1}.json", (object) plugin_name, (object) version));
        if (File.Exists(tempDumpspecFile))
        {
          try
          {
            File.Copy(tempDumpspecFile, path);
          }
          catch
          {
          }
        }
      }
      return path;
    }

    /// <summary>
    /// Returns true when the file is absent or was deleted, and false only when File.Delete throws.
    /// The name must match the one used when the file was written.
    /// </summary>
    public bool deletePluginDumpspecCacheFile(string plugin_name, string version)
    {
      string str = Path.Combine(Options.getPluginSpecPath(), string.Format(PluginManager.PLUGIN_CACHE_FILE_FORMAT_NAME_VERSION, (object) plugin_name, (object) version));
      if (File.Exists(str))
      {
        try
        {
          File.Delete(str);
        }
        catch
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Loads one plugin version and appends it to allPluginList. A cached spec is parsed directly.
    /// Otherwise the dumpspec is fetched and passed through dumpSpecJsonToPluginList, and the last
    /// list entry is returned. Returns null when nothing could be loaded. The uncached path calls
    /// isPrivate, which throws if the name is unknown to detailByPlugin.
    /// </summary>
    public Plugin setSpecificPluginVersionToPluginList(string plugin_name, string version)
    {
      Plugin plugin = (Plugin) null;
      string output = string.Empty;
      bool isPrivate = false;
      string cacheFileFullPathWithPpmCache = this.getCacheFileFullPathWithPpmCache(plugin_name, version);
      if (File.Exists(cacheFileFullPathWithPpmCache))
      {
        plugin = new PluginJsonParser(File.ReadAllText(cacheFileFullPathWithPpmCache)).getPlugin();
        if (plugin != null)
        {
          this.allPluginList.Add(plugin);
          if (plugin.plugin_version != version)
            plugin.dumpspec["plugin_version"] = (JToken) version;
        }
      }
      else
      {
        isPrivate = this.isPrivate(plugin_name, version);
        // output is set only on this branch. On the cached branch the parse below is skipped, and
        // the cached plugin is what gets returned.
        output = this.getPluginDumpspec(plugin_name, version, isPrivate);
      }
      if (!string.IsNullOrEmpty(output) && this.dumpSpecJsonToPluginList(output, this.allPluginList, isPrivate))
        plugin = this.allPluginList[this.allPluginList.Count - 1];
      return plugin;
    }

    /// <summary>
    /// Resets the list and starts the API task without waiting for it. The continuation runs
    /// createPluginListUsingJsonResult once the task completes.
    /// </summary>
    public void createPluginJsonListUsingSupervisor()
    {
      this.allPluginList = new List<Plugin>();
      this.jArrayTask = this.getPluginsNameAndVersionFromSVAsync();
      this.jArrayTask.GetAwaiter().OnCompleted(new Action(this.createPluginListUsingJsonResult));
    }

    /// <summary>
    /// Replaces every occurrence of the access token with "***" so command lines can be logged. The
    /// text is returned unchanged when there is no token.
    /// </summary>
    private static string maskAccessToken(string text)
    {
      if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(Options.accessToken))
        return text;
      return text.Replace(Options.accessToken, "***");
    }

    /// <summary>
    /// Accepts only word characters, dots, plus signs and hyphens, so "my_plugin-1.0" passes and "a
    /// b" or "a;b" fail. Null and empty strings pass. Name and version are inserted into a command
    /// string.
    /// </summary>
    private static bool isSafeCommandArgument(string value)
    {
      return value == null || Regex.IsMatch(value, "^[\\w.+-]*$");
    }

    /// <summary>
    /// Returns dumpspec JSON for one plugin version, or an empty string on failure. A private
    /// plugin is fetched only through the venv command with the user's bearer token. For an
    /// official plugin the API is tried first, and the venv command runs only if the API returns
    /// nothing.
    /// </summary>
    private string getPluginDumpspec(string pluginName, string pluginVersion, bool isPrivate)
    {
      string str;
      string output;
      string pluginDumpspec = string.Empty;
      if (!PluginManager.isSafeCommandArgument(pluginName) || !PluginManager.isSafeCommandArgument(pluginVersion))
      {
        Logger.Info("invalid plugin name or version => {0}, {1}", (object) pluginName, (object) pluginVersion);
        return pluginDumpspec;
      }
      try
      {
        string command;
        if (isPrivate)
        {
          command = string.Format(" --alabs-ppm-host {4} --oauth-host {5} plugin dumpspec {0}=={1} --private-only --user {2} --user-auth \"Bearer {3}\"", (object) pluginName, (object) pluginVersion, (object) Options.userId, (object) Options.accessToken, (object) Options.alabsPpmHost, (object) Options.oauthHost);
          Logger.Info("get {1}, {2} private plugin dumpspec start => {0}", (object) PluginManager.maskAccessToken(command), (object) pluginName, (object) pluginVersion);
          str = PluginVenvConsole.executePythonCommand(command, out output, true);
          Logger.Info("get {1}, {2} private plugin dumpspec end => {0}", (object) PluginManager.maskAccessToken(command), (object) pluginName, (object) pluginVersion);
          // The command output may contain log lines. Only the first line that starts with "{" is
          // kept.
          pluginDumpspec = this.getDumpspecFromStandardOutput(str);
        }
        else
        {
          Stopwatch stopwatch = new Stopwatch();
          stopwatch.Start();
          // getPluginDumpspecByApi wraps the spec under the plugin name, giving the same {name:
          // spec} shape the venv command yields.
          str = PluginManager.getPluginDumpspecByApi(pluginName, pluginVersion);
          pluginDumpspec = str;
          stopwatch.Stop();
          Logger.Info("get {0}, {1} plugin dumpspec Download elapsed : {2} ms", (object) pluginName, (object) pluginVersion, (object) stopwatch.ElapsedMilliseconds);
          if (string.IsNullOrWhiteSpace(pluginDumpspec))
          {
            command = string.Format(" --alabs-ppm-host {2} --oauth-host {3} plugin dumpspec {0}=={1}", (object) pluginName, (object) pluginVersion, (object) Options.alabsPpmHost, (object) Options.oauthHost);
            Logger.Info("get {1}, {2} plugin dumpspec start => {0}", (object) command, (object) pluginName, (object) pluginVersion);
            str = PluginVenvConsole.executePythonCommand(command, out output, true);
            Logger.Info("get {1}, {2} plugin dumpspec end => {0}", (object) command, (object) pluginName, (object) pluginVersion);
            pluginDumpspec = this.getDumpspecFromStandardOutput(str);
          }
        }
        if (pluginDumpspec.Equals(string.Empty))
          Logger.Info("get {1}, {2} plugin dumpspec Failed => {0}", (object) str);
      }
      catch (Exception ex)
      {
        Logger.Error("error plugin making... => {0}", (object) ex.ToString());
      }
      return pluginDumpspec;
    }

    /// <summary>
    /// Runs the official and private dumpspec commands, limited to the last versions, only when the
    /// spec cache directory is missing. Each command has its own try block, so a failing official
    /// fetch does not stop the private one. With isOfflineMode false, plugins are not added to
    /// allPluginList, and only details and cache files result.
    /// </summary>
    public void createPluginListUsingVenv(bool isOfflineMode)
    {
      PluginVenvConsole.init(new PluginVenvConsole.StatusCallback(this.statusCallback1));
      this.allPluginList = new List<Plugin>();
      string str1;
      string str2 = string.Empty;
      string output = string.Empty;
      if (!Directory.Exists(Options.pluginSpecPath))
      {
        try
        {
          string command = string.Format("--self-upgrade --alabs-ppm-host {2} --oauth-host {3} plugin dumpspec --official-only --last-only --user {0} --user-auth \"Bearer {1}\"", (object) Options.userId, (object) Options.accessToken, (object) Options.alabsPpmHost, (object) Options.oauthHost);
          Logger.Info("get official plugin dumpspec start => {0}", (object) PluginManager.maskAccessToken(command));
          str2 = PluginVenvConsole.executePythonCommand(command, out str1, true);
          Logger.Info("get official plugin dumpspec end => {0}", (object) PluginManager.maskAccessToken(command));
          output = this.getDumpspecFromStandardOutput(str2);
          if (isOfflineMode)
            this.dumpSpecJsonToPluginList(output, this.allPluginList);
          else
            this.dumpSpecJsonToPluginList(output, (List<Plugin>) null);
        }
        catch (Exception ex)
        {
          Logger.Error("error plugin making... => {0}", (object) ex.ToString());
        }
        try
        {
          string command = string.Format("--self-upgrade --alabs-ppm-host {2} --oauth-host {3} plugin dumpspec --private-only --last-only --user {0} --user-auth \"Bearer {1}\"", (object) Options.userId, (object) Options.accessToken, (object) Options.alabsPpmHost, (object) Options.oauthHost);
          Logger.Info("get private plugin dumpspec start => {0}", (object) PluginManager.maskAccessToken(command));
          str2 = PluginVenvConsole.executePythonCommand(command, out str1, true);
          Logger.Info("get private plugin dumpspec end => {0}", (object) PluginManager.maskAccessToken(command));
          output = this.getDumpspecFromStandardOutput(str2);
          if (isOfflineMode)
            this.dumpSpecJsonToPluginList(output, this.allPluginList, true);
          else
            this.dumpSpecJsonToPluginList(output, (List<Plugin>) null, true);
        }
        catch (Exception ex)
        {
          Logger.Error("error private plugin making... => {0}", (object) ex.ToString());
        }
      }
    }

    /// <summary>
    /// Compares installed packages from a pip list with the console search results and installs any
    /// missing ones. After installing, it re-reads pip list, then rebuilds allPluginList from each
    /// installed package's --dumpspec output. Returns the pip list text, refreshed if anything was
    /// installed.
    /// </summary>
    private string downloadPlugin(string pipList)
    {
      string error;
      string[] pluginListArrayInLocal = this.pluginSearchListToPluginArray(pipList);
      // The search term is the same package prefix that pluginSearchListToPluginArray filters on.
      // Each console command blocks until "done." appears or the wait of 60 elapses.
      PluginVenvConsole.standardInput("alabs.ppm search jalbevio");
      string str = PluginVenvConsole.waitStandardOutput("done.", out error, 60);
      string[] pluginListArrayInServer = this.pluginSearchListToPluginArray(str);
      string[] installList = this.comparerPluginListForInstall(pluginListArrayInLocal, pluginListArrayInServer);
      if (installList != null && installList.Length != 0)
      {
        foreach (string pluginPackageName in installList)
        {
          PluginVenvConsole.standardInput("alabs.ppm install " + pluginPackageName);
          PluginVenvConsole.waitStandardOutput("done.", out error, 60);
        }
        PluginVenvConsole.standardInput("pip list");
        pipList = PluginVenvConsole.waitStandardOutput(out error, 60);
        pluginListArrayInLocal = this.pluginSearchListToPluginArray(pipList);
      }
      this.allPluginList = new List<Plugin>();
      foreach (string packageName in pluginListArrayInLocal)
      {
        string dumpspec = this.getDumpspec(packageName);
        if (!string.IsNullOrWhiteSpace(dumpspec))
        {
          PluginJsonParser pluginJsonParser = new PluginJsonParser(dumpspec);
          if (pluginJsonParser != null && pluginJsonParser.getPlugin() != null)
            this.allPluginList.Add(pluginJsonParser.getPlugin());
        }
      }
      return pipList;
    }

    /// <summary>
    /// Loads official.json and then private.json from the application base directory. Either file
    /// may be absent, and an absent file contributes nothing.
    /// </summary>
    public void createPluginListUsingFile()
    {
      this.allPluginList = new List<Plugin>();
      string path1 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "official.json");
      string path2 = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "private.json");
      if (File.Exists(path1))
        this.dumpSpecJsonToPluginList(File.ReadAllText(path1), this.allPluginList);
      if (!File.Exists(path2))
        return;
      this.dumpSpecJsonToPluginList(File.ReadAllText(path2), this.allPluginList, true);
    }

    /// <summary>
    /// Sends "&lt;package&gt; --dumpspec" to the venv console and extracts the JSON line from what
    /// it prints.
    /// </summary>
    private string getDumpspec(string packageName)
    {
      PluginVenvConsole.standardInput(packageName + " --dumpspec");
      string error;
      return this.getDumpspecFromStandardOutput(PluginVenvConsole.waitStandardOutput(out error, 60));
    }

    /// <summary>
    /// Returns the first line that begins with "{" after leading whitespace, trimmed on both ends.
    /// For example, "Collecting...\n  {\"a\":1}\r\n" yields "{\"a\":1}", with the trailing \r
    /// removed by Trim. The JSON must therefore sit on one line, and an empty string means none was
    /// found.
    /// </summary>
    private string getDumpspecFromStandardOutput(string output)
    {
      string[] strArray = output.Split('\n');
      if (strArray != null && strArray.Length != 0)
      {
        foreach (string str1 in strArray)
        {
          if (str1 != null)
          {
            string str2 = str1.TrimStart();
            if (str2.StartsWith("{"))
              return str2.Trim();
          }
        }
      }
      return string.Empty;
    }

    /// <summary>
    /// Returns server entries that have no exact string match locally. For example, local [a, b]
    /// and server [a, c] give [c]. An empty local list returns the whole server array. Null is
    /// returned when the server list is empty or nothing is missing.
    /// </summary>
    private string[] comparerPluginListForInstall(
      string[] pluginListArrayInLocal,
      string[] pluginListArrayInServer)
    {
      if (pluginListArrayInServer == null || pluginListArrayInServer.Length == 0)
        return (string[]) null;
      if (pluginListArrayInLocal == null || pluginListArrayInLocal.Length == 0)
        return pluginListArrayInServer;
      List<string> stringList = new List<string>();
      foreach (string str in pluginListArrayInServer)
      {
        bool flag = false;
        foreach (string pluginService in pluginListArrayInLocal)
        {
          if (pluginService == str)
          {
            flag = true;
            break;
          }
        }
        if (!flag)
          stringList.Add(str);
      }
      if (stringList.Count > 0)
        return stringList.ToArray();
      return (string[]) null;
    }

    private string[] pluginSearchListToPluginArray(string pluginListStringInServer)
    {
      // Keeps the first space-separated token of lines that start with "jalbevio.". Returns null
      // rather than an empty array when none match.
      string[] strArray1 = pluginListStringInServer.Split('\n');
      List<string> stringList = new List<string>();
      if (strArray1 == null)
        return (string[]) null;
      foreach (string str in strArray1)
      {
        if (!string.IsNullOrEmpty(str) && str.StartsWith("jalbevio."))
        {
          try
          {
            string[] strArray2 = str.Split(' ');
            stringList.Add(strArray2[0]);
          }
          catch
          {
          }
        }
      }
      if (stringList.Count > 0)
        return stringList.ToArray();
      return (string[]) null;
    }

    private void PluginVenvConsole_runCommandResult(string result)
    {
      Console.WriteLine("result => {0}", (object) result);
    }

    /// <summary>
    /// Never returns null. Before any build method has run, it returns a fresh empty list.
    /// </summary>
    public List<Plugin> getPluginList()
    {
      List<Plugin> allPluginList = this.allPluginList;
      return allPluginList != null ? allPluginList : new List<Plugin>();
    }

    /// <summary>
    /// Takes a saved dumpspec and, if the loaded list holds a different version of the same plugin
    /// name, returns that version's dumpspec serialized with the saved values carried over by
    /// setAllValuesIsVisible. For example, saved 1.0.0 against loaded 1.2.0 returns the 1.2.0 spec.
    /// Returns null for an unparsable spec, an unknown name or an equal version.
    /// </summary>
    public string updateDumpspecCurrentPluginListVersion(string dumpspec)
    {
      PluginJsonParser pluginJsonParser = new PluginJsonParser(dumpspec);
      if (pluginJsonParser == null)
        return (string) null;
      Plugin oldPlugin = pluginJsonParser.getPlugin();
      if (oldPlugin == null)
        return (string) null;
      Plugin plugin = this.allPluginList.Find((Predicate<Plugin>) (x => x.name == oldPlugin.name));
      if (plugin == null || plugin.plugin_version == oldPlugin.plugin_version)
        return (string) null;
      // The result of Clone is modified rather than the entry held in allPluginList.
      Plugin newPlugin = (Plugin) plugin.Clone();
      newPlugin.setAllValuesIsVisible(oldPlugin);
      return JsonConvert.SerializeObject((object) newPlugin.dumpspec);
    }

    /// <summary>
    /// Applies beforePlugin's values to afterPlugin. Returns false, after logging, if that throws.
    /// </summary>
    public bool updatePluginValueData(Plugin beforePlugin, Plugin afterPlugin)
    {
      try
      {
        afterPlugin.setAllValuesIsVisible(beforePlugin);
      }
      catch (Exception ex)
      {
        Logger.Error("Error when updatePluginValueData => {0}", (object) ex.ToString());
        return false;
      }
      return true;
    }

    /// <summary>
    /// Compares the first three dot-separated numeric parts and returns 1, -1 or 0. For example,
    /// "1.10.0" against "1.9.3" returns 1 because 10 &gt; 9. Further parts are ignored. Null or
    /// fewer than three parts throws ArgumentException, and a non-numeric part throws from
    /// int.Parse.
    /// </summary>
    public int comparePluginVerion(string oldVer, string newVer)
    {
      if (oldVer == null || newVer == null)
        throw new ArgumentException("version is null");
      string[] strArray1 = oldVer.Split('.');
      string[] strArray2 = newVer.Split('.');
      if (strArray1.Length < 3 || strArray2.Length < 3)
        throw new ArgumentException("Not plugin version type");
      int num1 = int.Parse(strArray1[0]);
      int num2 = int.Parse(strArray1[1]);
      int num3 = int.Parse(strArray1[2]);
      int num4 = int.Parse(strArray2[0]);
      int num5 = int.Parse(strArray2[1]);
      int num6 = int.Parse(strArray2[2]);
      // This check runs after parsing, so invalid input throws even when both strings are equal.
      // Numerically equal strings such as "1.0.0" and "1.00.0" still reach 0 through the
      // comparisons below.
      if (oldVer == newVer)
        return 0;
      if (num1 > num4)
        return 1;
      if (num1 < num4)
        return -1;
      if (num2 > num5)
        return 1;
      if (num2 < num5)
        return -1;
      if (num3 > num6)
        return 1;
      return num3 < num6 ? -1 : 0;
    }

    /// <summary>
    /// Returns null when no API host is configured. Otherwise it merges plugins, market entries and
    /// active private repository packages into one array. Each source has its own try block, so a
    /// failed source only leaves its entries out.
    /// </summary>
    private async Task<JArray> getPluginsNameAndVersionFromSVAsync()
    {
      if (!string.IsNullOrEmpty(Options.apiHost))
      {
        JArray plugins = new JArray();
        RestRequestClient.PerfReporting.sendPerfReportingAsync(Options.apiHost, "Get plugin list from chief", "Start", 0, "");
        Logger.Info("=========================================================  getPluginsAsync from chief start");
        try
        {
          WebApiManager webApiManager = new WebApiManager(new Uri(Options.apiHost), Options.accessToken);
          HttpResponseMessage response = await webApiManager.getRequest("/api/chief/plugins");
          response.EnsureSuccessStatusCode();
          JToken pi = JToken.Parse(response.Content.ReadAsStringAsync().Result);
          if (pi is JArray)
          {
            foreach (JToken token in (JArray) pi)
              plugins.Add(token);
          }
          RestRequestClient.PerfReporting.sendPerfReportingAsync(Options.apiHost, "Get plugin list from chief", "End", 0, "");
          Logger.Info("=========================================================  getPluginsAsync from chief end");
        }
        catch (Exception ex)
        {
          Logger.Info("=========================================================  getPluginsAsync from chief Error => {0}", (object) ex.ToString());
        }
        Logger.Info("=========================================================  getMarketPluginsAsync from chief start");
        try
        {
          WebApiManager webApiManager = new WebApiManager(new Uri(Options.apiHost), Options.accessToken);
          HttpResponseMessage response = await webApiManager.getRequest("/api/chief/markets");
          response.EnsureSuccessStatusCode();
          JToken pi = JToken.Parse(response.Content.ReadAsStringAsync().Result);
          if (pi is JArray)
          {
            foreach (JToken token in (JArray) pi)
              plugins.Add(token);
          }
          RestRequestClient.PerfReporting.sendPerfReportingAsync(Options.apiHost, "Get plugin list from chief", "End", 0, "");
          Logger.Info("=========================================================  getMarketPluginsAsync from chief end");
        }
        catch (Exception ex)
        {
          Logger.Info("=========================================================  getMarketPluginsAsync from chief Error => {0}", (object) ex.ToString());
        }
        RestRequestClient.PerfReporting.sendPerfReportingAsync(Options.apiHost, "Get private plugin list from chief", "Start", 0, "");
        Logger.Info("=========================================================  getPrivatePluginRepositoryAsync from chief start");
        try
        {
          WebApiManager webApiManager = new WebApiManager(new Uri(Options.apiHost), Options.accessToken);
          TimedWebClient timedWebClient = new TimedWebClient();
          timedWebClient.Timeout = 5000;
          PypiPackagesParser pypiPackagesParser = new PypiPackagesParser();
          HttpResponseMessage response = await webApiManager.getRequest("/api/chief/repositories");
          response.EnsureSuccessStatusCode();
          JToken pi = JToken.Parse(response.Content.ReadAsStringAsync().Result);
          if (pi is JArray)
          {
            foreach (JToken token in (JArray) pi)
            {
              if (token is JObject)
              {
                JObject privateRepository = (JObject) null;
                try
                {
                  privateRepository = (JObject) token;
                  // Inactive repositories are skipped. A missing is_activate field makes this cast
                  // throw, and the repository is logged and skipped.
                  if (privateRepository != null && (int) privateRepository["is_activate"] != 0)
                  {
                    string repoUrl = (string) privateRepository["repo_url"];
                    if (!string.IsNullOrEmpty(repoUrl))
                    {
                      // Every "simple" in the URL is replaced by "packages", and the page is
                      // fetched with the client's Timeout of 5000.
                      string html = timedWebClient.DownloadString(repoUrl.Replace("simple", "packages"));
                      string plain = PluginManager.HtmlToPlainText(html);
                      if (plain.StartsWith("All packages"))
                        plain = plain.Remove(0, "All packages".Length);
                      JArray jarray = pypiPackagesParser.pypiDocumentToPluginJArray(plain);
                      foreach (JToken jtoken in jarray)
                      {
                        // Private packages are marked isPrivate and is_default 1, so they pass the
                        // filter in createPluginListUsingJsonResult and are recorded as private
                        // versions.
                        jtoken[(object) "isPrivate"] = (JToken) true;
                        jtoken[(object) "is_default"] = (JToken) 1;
                        plugins.Add(jtoken);
                      }
                      Logger.Info("private name = {0}, plugin count = {1}", privateRepository[(object) "repo_name"], (object) ((JContainer) jarray).Count);
                    }
                  }
                }
                catch (Exception ex)
                {
                  Logger.Info("exception when download private plugin repository. name = {0} => {1}", (object) (privateRepository == null ? (JToken) null : privateRepository[(object) "repo_name"]), (object) ex.ToString());
                }
              }
            }
          }
          RestRequestClient.PerfReporting.sendPerfReportingAsync(Options.apiHost, "Get private plugin list from chief", "End", 0, "");
          Logger.Info("=========================================================  getPrivatePluginRepositoryAsync from chief end");
        }
        catch (Exception ex)
        {
          Logger.Info("=========================================================  getPrivatePluginRepositoryAsync from chief Error => {0}", (object) ex.ToString());
        }
        return plugins;
      }
      Logger.Info("=========================================================  getPluginsAsync don't start / web service host is null");
      return (JArray) null;
    }

    /// <summary>
    /// Decodes HTML entities first and then collapses runs of non-word characters between a "&gt;"
    /// or line end and the next "&lt;". It then turns &lt;br&gt; variants into Environment.NewLine
    /// and strips all remaining tags. For example, "&lt;a&gt;x&lt;/a&gt;\n &lt;br/&gt;y" becomes
    /// "x" + NewLine + "y". Because decoding comes first, encoded "&amp;lt;...&amp;gt;" text is
    /// stripped as a tag too.
    /// </summary>
    private static string HtmlToPlainText(string html)
    {
      Regex regex1 = new Regex("<(br|BR)\\s{0,1}\\/{0,1}>", RegexOptions.Multiline);
      Regex regex2 = new Regex("<[^>]*(>|$)", RegexOptions.Multiline);
      Regex regex3 = new Regex("(>|$)(\\W|\\n|\\r)+<", RegexOptions.Multiline);
      string input = html;
      string newValue = WebUtility.HtmlDecode(input);
      string str1 = regex3.Replace(newValue, "><");
      string str2 = regex1.Replace(str1, Environment.NewLine);
      string replacement = regex2.Replace(str2, string.Empty);
      return replacement;
    }

    /// <summary>
    /// Like getVersionList and isPrivate, this throws SsException INVALID_INPUT for a name that no
    /// build pass recorded.
    /// </summary>
    public List<string> getVersionListForDisplay(string pluginName)
    {
      if (!this.detailByPlugin.ContainsKey(pluginName))
        throw new SsException(SsException.ExceptionType.INVALID_INPUT);
      return this.detailByPlugin[pluginName].versionListForDisplay;
    }

    public List<string> getVersionList(string pluginName)
    {
      if (!this.detailByPlugin.ContainsKey(pluginName))
        throw new SsException(SsException.ExceptionType.INVALID_INPUT);
      return this.detailByPlugin[pluginName].versionList;
    }

    public bool isPrivate(string pluginName, string version)
    {
      if (!this.detailByPlugin.ContainsKey(pluginName))
        throw new SsException(SsException.ExceptionType.INVALID_INPUT);
      // The official or private decision is delegated to PluginDetail, based on which list holds
      // the version.
      return this.detailByPlugin[pluginName].isPrivate(version);
    }

    /// <summary>
    /// Fetches /dumpspecs/{name}/{version} from the STU service with a bearer token. It returns
    /// {name: pluginData} as a string, or an empty string on an empty response, a missing
    /// pluginData field or any exception.
    /// </summary>
    public static string getPluginDumpspecByApi(string pluginName, string pluginVersion)
    {
      Dictionary<string, string> headerList = new Dictionary<string, string>();
      headerList.Add("Authorization", "bearer " + Options.accessToken);
      try
      {
        string path = "/dumpspecs/" + pluginName + "/" + pluginVersion;
        string reqeust = new RestRequestClient.RestRequestClient().getReqeust(Options.STUServiceHost, path, (Dictionary<string, object>) null, headerList);
        if (string.IsNullOrWhiteSpace(reqeust))
          return "";
        JObject jobject = JObject.Parse(reqeust);
        if (jobject["pluginData"] != null)
          return new JObject()
          {
            [pluginName] = (JToken) new JObject(),
            [pluginName] = jobject[(object) "pluginData"]
          }.ToString();
        Logger.Error("error getPluginDumpspecByApi => {0}", (object) jobject);
        // Thrown only to reach the catch below, which logs it and returns an empty string.
        throw new Exception("An error occurred while get plugin dumpspec api.");
      }
      catch (Exception ex)
      {
        Logger.Error("error getPluginDumpspecByApi => {0}", (object) ex.ToString());
        return "";
      }
    }

    /// <summary>
    /// percent is a 0–100 progress value, and status is the text shown with it.
    /// </summary>
    public delegate void StatusCallback(int percent, string status);

    /// <summary>
    /// Receives allPluginList itself, sorted when it comes from the API path.
    /// </summary>
    public delegate void PluginListCreateCompleted(List<Plugin> pluginList);
  }
}
