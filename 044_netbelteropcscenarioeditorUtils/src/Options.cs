using System;
using System.Drawing;
using net.beltero.bsl.utils;

namespace net.beltero.pc.scenarioeditorUtils
{
    /// <summary>
    /// Public option class
    /// </summary>
    public static class Options
    {
        public enum Language
        {
            English,
            Korean,
            Japanese,
            Chinese
        }

        /// <summary>
        /// Image path for icon saving
        /// </summary>
        public static String imagePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\" + System.Windows.Forms.Application.ProductName + "\\Images";
        /// <summary>
        /// Temporary path for ocr data
        /// </summary>
        public static String tempImagePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Templates) + "\\" + System.Windows.Forms.Application.ProductName;
        /// <summary>
        /// Temporary ocr image file name
        /// </summary>
        public static String TEMP_IMAGE_FILE_NAME = "TempImage.png";

        /// <summary>
        /// Senario saving path
        /// </summary>
        public static String scenarioSaveFilePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\" + System.Windows.Forms.Application.ProductName + "\\ScenarioFiles";

        /// <summary>
        /// Plugin Spec Json file path
        /// </summary>
        public static String pluginSpecPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\" + System.Windows.Forms.Application.ProductName + "\\PluginSpec";
        /// <summary>
        /// Plugin Spec Json file path
        /// </summary>
        public static String privatePluginSpecPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\" + System.Windows.Forms.Application.ProductName + "\\PrivatePluginSpec";

        /// <summary>
        /// Stored as the integer of the Language enum, so 0 is English and 3 is Chinese.
        /// </summary>
        public static int language = (int)Language.English;

        /// <summary>
        /// item height option variable
        /// </summary>
        public static int itemHeight = 60;

        /// <summary>
        /// iconListBox width option variable
        /// </summary>
        public static int iconListBoxWidth = -1;

        /// <summary>
        /// Item List width option variable
        /// </summary>
        public static int itemListWidth = -1;

        /// <summary>
        /// Left Panel width option variable
        /// </summary>
        public static int leftPanelWidth = -1;

        /// <summary>
        /// Item Detail Panel height option variable
        /// </summary>
        public static int itemDetailHeight = -1;

        /// <summary>
        /// MainForm width option variable
        /// </summary>
        public static int mainFormWidth = -1;
        /// <summary>
        /// MainForm height option variable
        /// </summary>
        public static int mainFormHeight = -1;
        /// <summary>
        /// Scenario List width option variable
        /// </summary>
        public static int scenarioListWidth = -1;
        /// <summary>
        /// Scenario List height option variable
        /// </summary>
        public static int scenarioListHeight = -1;
        /// <summary>
        /// Variable Panel height option variable
        /// </summary>
        public static int variableHeight = -1;
        /// <summary>
        /// Function Panel height option variable
        /// </summary>
        public static int functionHeight = -1;

        /// <summary>
        /// Mainform state option variable
        /// </summary>
        public static String mainFormState = "";

        /// <summary>
        /// Agent installation path
        /// </summary>
        public static String agentBasePath = System.Environment.GetEnvironmentVariable("RPA_WEBSITEMONITOR_BASE_FOLDER", System.EnvironmentVariableTarget.Machine);

        /// <summary>
        /// Agent installation path
        /// </summary>
        public static String agentPath = agentBasePath + "win";

        public static String hostAlias;

        public static int itemTimeOut = 5000;

        public static int itemDelay = 500;

        public static String ocrLib = "";

        public static bool isNewGoogleOcr = false;
        public static String newGoogleOcrCredentialPath = ""; 

        public static String ocrLang = "";

        public static int ondemandCount = 1;

        public static String path;

        /// <summary>
        /// Mainform location
        /// </summary>
        public static System.Drawing.Point mainformLocation = System.Drawing.Point.Empty;
        /// <summary>
        /// Scenario List location
        /// </summary>
        public static System.Drawing.Point scenarioListLocation = System.Drawing.Point.Empty;

        /// <summary>
        /// Icon ListBox more detail width
        /// </summary>
        public static int iconListBoxMoreWidth = 315;

        /// <summary>
        /// Icon ListBox hide detail width
        /// </summary>
        public static int iconListBoxHideWidth = 165;

        public static String itemIconConfig;
        public static bool iconListBoxMoreState = false;

        /// <summary>
        /// 유저 아이디
        /// </summary>
        public static String userId = "";

        /// <summary>
        /// dorriRex Ppm host name
        /// </summary>
        public static string alabsPpmHost = "";

        /// <summary>
        /// oauth host name
        /// </summary>
        public static string oauthHost = "";

        /// <summary>
        /// tesserDataHost
        /// </summary>
        public static string tesserDataHost = "";

        public static string errorReportHost = "";

        /// <summary>
        /// apiHost
        /// </summary>
        public static string apiHost = "";

        public static string STUServiceHost = "";

        public static string updateUrl = "";

        public static string updateUrlPam = "";

        public static string easyOCRHost = "";

        /// <summary>
        /// accessToken
        /// </summary>
        public static string accessToken = "";

        /// <summary>
        /// scaleFactor
        /// </summary>
        public static float scale = 1f;

        public static bool doNotShowTestRunFailMessage = false;

        public static bool sendPerformanceLog = false;

        /// <summary>
        /// 유저 권한 클라이언트
        /// </summary>
        public static String clientId="";

        /// <summary>
        /// Agent Base Path를 갱신
        /// </summary>
        public static void agentBasePathRefresh()
        {
            agentBasePath = System.Environment.GetEnvironmentVariable("RPA_WEBSITEMONITOR_BASE_FOLDER", System.EnvironmentVariableTarget.Machine);
            agentPath = agentBasePath + "win";
        }

        /// <summary>
        /// 사용자 설정들을 등록된 경로로 부터 읽어온다.
        /// </summary>
        public static void setOptions()
        {
            // Migration must run first so that values copied from the old launcher key are the
            // ones read below.
            checkOldOptions();

            imagePath = (String)getOptionValueFromRegistry("Image path", imagePath);
            scenarioSaveFilePath = (String)getOptionValueFromRegistry("Scenario path", scenarioSaveFilePath);
            // The int casts rely on these values having been written as ints by the register
            // methods, which store them as DWORD values.
            language = (int)getOptionValueFromRegistry("language", language);
            // An absent server alias reads as an empty string rather than null.
            hostAlias = (String)getOptionValueFromRegistry("Server", "");
            itemHeight = (int)getOptionValueFromRegistry("Item height", itemHeight);
            agentPath = (String)getOptionValueFromRegistry("Agent path", agentPath);
            itemTimeOut = (int)getOptionValueFromRegistry("Item time out", itemTimeOut);
            itemDelay = (int)getOptionValueFromRegistry("item delay", itemDelay);
            ocrLib = (String)getOptionValueFromRegistry("ocr lib", ocrLib);
            // A bool passed to SetValue is stored as its string form, "True" or "False", so it is
            // read back as a string and parsed.
            isNewGoogleOcr = Boolean.Parse((String)getOptionValueFromRegistry("isNewGoogleOcr", ""+isNewGoogleOcr));
            newGoogleOcrCredentialPath = (String)getOptionValueFromRegistry("newGoogleOcrCredentialPath", newGoogleOcrCredentialPath);
            ocrLang = (String)getOptionValueFromRegistry("ocr lang", ocrLang);
            ondemandCount = (int)getOptionValueFromRegistry("ondemand count", ondemandCount);
            iconListBoxWidth = (int)getOptionValueFromRegistry("icon listbox width", iconListBoxWidth);
            leftPanelWidth = (int)getOptionValueFromRegistry("left panel width", leftPanelWidth);
            itemListWidth = (int)getOptionValueFromRegistry("item list width", itemListWidth);
            mainFormWidth = (int)getOptionValueFromRegistry("main form width", mainFormWidth);
            mainFormHeight = (int)getOptionValueFromRegistry("main form height", mainFormHeight);
            scenarioListWidth = (int)getOptionValueFromRegistry("scenario list width", scenarioListWidth);
            scenarioListHeight = (int)getOptionValueFromRegistry("scenario list height", scenarioListHeight);
            itemDetailHeight = (int)getOptionValueFromRegistry("item detail height", itemDetailHeight);
            variableHeight = (int)getOptionValueFromRegistry("variable height", variableHeight);
            functionHeight = (int)getOptionValueFromRegistry("function height", functionHeight);
            mainFormState = (String)getOptionValueFromRegistry("main form state", mainFormState);
            // The "from" spelling is the stored key name and must match registerMainFormLocation,
            // or the saved location will never be found.
            int mainfromLocationX =(int)getOptionValueFromRegistry("main from location x", 0);
            int mainfromLocationY = (int)getOptionValueFromRegistry("main from location y", 0);
            int scenarioListLocationX = (int)getOptionValueFromRegistry("scenario list location x", 0);
            int scenarioListLocationY = (int)getOptionValueFromRegistry("scenario list location y", 0);
            // An absent entry reads as an empty string rather than null.
            itemIconConfig = (string) getOptionValueFromRegistry("item icon config", "");

            // With no saved location both points become (0,0), not Point.Empty's meaning of
            // "unset".
            mainformLocation = new Point(mainfromLocationX, mainfromLocationY);
            scenarioListLocation = new Point(scenarioListLocationX, scenarioListLocationY);
            // This must come after agentPath is loaded, because the base folder is derived from
            // it.
            agentBasePath = getAgentBaseDirectory();
            iconListBoxMoreWidth = (int)getOptionValueFromRegistry("icon listbox more width", iconListBoxMoreWidth);
            iconListBoxHideWidth = (int)getOptionValueFromRegistry("icon listbox hide width", iconListBoxHideWidth);
            // Bool defaults turn into "False" through ToString, so Parse sees the same form as a
            // stored value.
            iconListBoxMoreState = Boolean.Parse(getOptionValueFromRegistry("icon listbox more state", iconListBoxMoreState).ToString());

            doNotShowTestRunFailMessage = Boolean.Parse(getOptionValueFromRegistry("doNotShowTestRunFailMessage", "false").ToString());

            sendPerformanceLog = Boolean.Parse(getOptionValueFromRegistry("SendPerformanceLog", "false").ToString());
        }

        /// <summary>
        /// 기존 사용자 정보가 등록되어 있는지 확인한다.
        /// </summary>
        private static void checkOldOptions()
        {
            Console.WriteLine(" Application.UserAppDataRegistry => {0}", System.Windows.Forms.Application.UserAppDataRegistry);
            // Migration happens only while no scenario path is stored; once one exists this whole
            // method does nothing.
            if (String.IsNullOrEmpty((String) System.Windows.Forms.Application.UserAppDataRegistry.GetValue("Scenario path",String.Empty)))
            {
                // 예전 값과 현재 값이 다르다면, 예전값으로 대입
                Microsoft.Win32.RegistryKey preOption = null;
                try
                {
                    // A missing key in this chain makes the next OpenSubKey call throw (the last one
                    // gives null); either way the defaults stay in place.
                    preOption = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software")
                        .OpenSubKey("ArgosEditorLauncher").OpenSubKey("ArgosEditorLauncher")
                        .OpenSubKey("1.0.0.0");
                }
                catch
                {
                    //아예 예전 값이 없다면 리소스 파일의 기본 값을 사용한다.
                    return;
                }
                if (preOption == null) return;

                bool initialRun = false;

                // No values at all means the first run, so every old value is copied over.
                if (System.Windows.Forms.Application.UserAppDataRegistry.GetValueNames().Length == 0)
                {
                    initialRun = true;
                }

                if (initialRun)
                {
                    foreach (String valueName in preOption.GetValueNames())
                    {
                        if (valueName != null)
                        {
                            // A value that fails to copy is skipped, so the others are still
                            // migrated.
                            try
                            {
                                System.Windows.Forms.Application.UserAppDataRegistry.SetValue(valueName, preOption.GetValue(valueName));
                            }
                            catch
                            {
                                
                            }
                        
                        }
                    }
                }
                else
                {
                    // On later runs only the two paths are filled in from the old key, and only
                    // when they are empty here.
                    if ((String)System.Windows.Forms.Application.UserAppDataRegistry.GetValue("Scenario path", "") == "")
                    {
                        try
                        {
                            System.Windows.Forms.Application.UserAppDataRegistry.SetValue("Scenario path", preOption.GetValue("Scenario path"));
                        }
                        catch
                        {
                        }
                    }

                    if ((String)System.Windows.Forms.Application.UserAppDataRegistry.GetValue("Image path", "") == "")
                    {
                        try
                        {
                            System.Windows.Forms.Application.UserAppDataRegistry.SetValue("Image path", preOption.GetValue("Image path"));
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plugin 명세서 위치를 Getter
        /// </summary>
        /// <returns>Plugin Json File Path</returns>
        public static String getPluginSpecPath()
        {
            return pluginSpecPath;
        }

        /// <summary>
        /// registry에서 옵션 값을 가져온다.
        /// optionProperty name의 이름으로 value을 가져옴.
        /// 
        /// 만약 glopal Except 에서 exception이 발생할 경우, 
        /// logger exception log를 생성하고, defaultVlaue을 반환한다.
        /// </summary>
        /// <param name="optionProperty">OptionProperty Name</param>
        /// <param name="defaultValue">DefaultValue</param>
        /// <returns>getValue</returns>
        public static Object getOptionValueFromRegistry(String optionProperty, Object defaultValue)
        {
            try
            {
                // The default is returned when the value name is absent, and also when reading
                // fails.
                return System.Windows.Forms.Application.UserAppDataRegistry.GetValue(optionProperty, defaultValue);
            }
            catch(Exception e)
            {
                Logger.Error("Get option value from registry error => {0}", e.ToString());
                return defaultValue;
            }
        }
        /// <summary>
        /// registry에 옵션 값을 설정한다.
        /// 
        /// 만약 global Excepiton에서 exception이 발생할 경우 logger exception log를
        /// 생성하고 setValue를 진행하지 않는다.
        /// </summary>
        /// <param name="optionProperty">OptionProperty Name</param>
        /// <param name="value">set value</param>

        public static void setOptionValueToRegistry(String optionProperty, Object value)
        {
            // Null is never written; the stored value stays as it is.
            if (value == null) return;

            try
            {
                System.Windows.Forms.Application.UserAppDataRegistry.SetValue(optionProperty, value);
            }catch (Exception e)
            {
                Logger.Error("Set option value to registry error => {0}", e.ToString());
            }
        }



        /// <summary>
        /// registry에서 옵션 값을 가져온다.
        /// userID 항목의 이름으로 value을 가져옴.
        /// 만약 glopal Except 에서 exception이 발생할 경우,
        /// logger exception log를 생성하고, defaultVlaue을 반환한다.
        /// </summary>
        /// <param name="userId">userId Name</param>
        /// <param name="optionProperty">OptionProperty Name</param>
        /// <param name="defaultValue">DefaultValue</param>
        /// <returns>getValue</returns>
        public static Object getOptionValueByUserToRegistry(String userId, String optionProperty, Object defaultValue)
        {
            try
            {
                // Values are kept under a subkey named by userId. If that subkey is missing, the
                // resulting exception returns the default; if the subkey exists but the value does
                // not, null is returned, not the default.
                return System.Windows.Forms.Application.UserAppDataRegistry.OpenSubKey(userId).GetValue(optionProperty);
            }
            catch (Exception e)
            {
                Logger.Error("Get option value ByUser from registry error => {0}", e.ToString());
                return defaultValue;
            }
        }
        /// <summary>
        /// registry에 옵션 값을 설정한다.
        /// 
        /// 만약 global Excepiton에서 exception이 발생할 경우 logger exception log를
        /// 생성하고 setValue를 진행하지 않는다.
        /// </summary>
        /// <param name="userId">userId Name</param>
        /// <param name="optionProperty">OptionProperty Name</param>
        /// <param name="value">set value</param>

        public static void setOptionValueByUserToRegistry(String userId, String optionProperty, Object value)
        {
            // Null is never written.
            if (value == null) return;

            try
            {
                
                // CreateSubKey opens the userId subkey, creating it first when it does not exist.
                System.Windows.Forms.Application.UserAppDataRegistry.CreateSubKey(userId).SetValue(optionProperty, value);
            }
            catch (Exception e)
            {
                Logger.Error("Set option value ByUser to registry error => {0}", e.ToString());
            }
        }

        /// <summary>
        /// Scenario load path를 등록한다.
        /// </summary>
        /// <param name="path">setting path</param>
        public static void registerScenarioPath(String path)
        {
            // Empty paths are ignored, so neither the registry nor the field can be cleared here.
            if (String.IsNullOrEmpty(path)) return;

            // Every register method writes the registry and then the field; the field is updated
            // even when the write fails, since that failure is only logged.
            setOptionValueToRegistry("Scenario path", path);
            scenarioSaveFilePath = path;
        }

        /// <summary>
        /// Image save path를 등록한다.
        /// </summary>
        /// <param name="path">setting path</param>
        public static void registerImagePath(String path)
        {
            if (String.IsNullOrEmpty(path)) return;

            setOptionValueToRegistry("Image path", path);
            imagePath = path;
        }
        /// <summary>
        /// 언어를 교체한다.
        /// </summary>
        /// <param name="_language">setting language</param>
        public static void registerLanguage(int _language)
        {
            // Only negative values are rejected; values above the enum range are stored as given.
            if (_language < 0) return;

            setOptionValueToRegistry("language", _language);
            language = _language;
        }

        /// <summary>
        /// 기본 접속 서버를 등록한다.
        /// </summary>
        /// <param name="host">setting host</param>
        public static void registerServer(String host)
        {
            if (String.IsNullOrEmpty(host)) return;

            setOptionValueToRegistry("Server", host);
            hostAlias = host;
        }

        /// <summary>
        /// 아이템 높이(px)를 등록한다.
        /// </summary>
        /// <param name="height">item height</param>
        public static void registerItemHeight(int height)
        {
            // Heights below 1 are ignored.
            if (height < 1) return;
            setOptionValueToRegistry("Item height", height);
            itemHeight = height;
        }

        /// <summary>
        /// 동시 실행 프로세스 개수를 등록한다.
        /// </summary>
        /// <param name="count">process count</param>
        public static void registerOndemandCount(int count)
        {
            // At least one concurrent process is required.
            if (count < 1) return;
            setOptionValueToRegistry("ondemand count", count);
            ondemandCount = count;
        }

        /// <summary>
        /// Agent 경로를 등록한다.
        /// </summary>
        /// <param name="path">agent "win" folder path</param>
        public static void registerAgentPath(String path)
        {
            if (String.IsNullOrEmpty(path)) return;
            
            // agentBasePath is recomputed right after agentPath changes, keeping the two
            // consistent.
            setOptionValueToRegistry("Agent path", path);
            agentPath = path;
            agentBasePath = getAgentBaseDirectory();
        }

        public static void registerOcrLib(String lib, bool isNewGoogleOcrValue, String googleOcrCredentialPath)
        {
            // An empty library name skips all three writes, so the OCR flag and credential path
            // cannot change on their own.
            if (String.IsNullOrEmpty(lib)) return;

            setOptionValueToRegistry("ocr lib", lib);
            setOptionValueToRegistry("isNewGoogleOcr", isNewGoogleOcrValue);
            // A null credential path is not written, yet the field below still becomes null.
            setOptionValueToRegistry("newGoogleOcrCredentialPath", googleOcrCredentialPath);
            ocrLib = lib;
            isNewGoogleOcr = isNewGoogleOcrValue;
            newGoogleOcrCredentialPath = googleOcrCredentialPath;
        }

        public static void registerOcrLang(String lang)
        {
            if (String.IsNullOrEmpty(lang)) return;

            setOptionValueToRegistry("ocr lang", lang);
            ocrLang = lang;
        }

        public static void registerItemTimeOut(int timeOut)
        {
            // A timeout must be at least 1.
            if (timeOut < 1) return;
            setOptionValueToRegistry("Item time out", timeOut);
            itemTimeOut = timeOut;
        }

        public static void registerItemDelay(int delay)
        {
            // A delay of 0 is allowed; only negative delays are ignored.
            if (delay < 0) return;
            setOptionValueToRegistry("item delay", delay);
            itemDelay = delay;
        }

        /// <summary>
        /// iconListBox Width 길이를 등록한다.
        /// </summary>
        /// <param name="width">width length</param>
        public static void registerIconListBoxWIdht(int width)
        {
            // Zero is rejected here, while the main form and list sizes below accept 0.
            if (width < 1) return;
            setOptionValueToRegistry("icon listbox width", width);
            iconListBoxWidth = width;
        }

        /// <summary>
        /// Left Panel Width 길이를 등록한다.
        /// </summary>
        /// <param name="width">width length</param>
        public static void registerLeftPanelWIdht(int width)
        {
            if (width < 1) return;
            setOptionValueToRegistry("left panel width", width);
            leftPanelWidth = width;
        }

        /// <summary>
        /// Item List Width 길이를 등록한다.
        /// </summary>
        /// <param name="width">width length</param>
        public static void registerItemListWIdht(int width)
        {
            if (width < 1) return;
            setOptionValueToRegistry("item list width", width);
            itemListWidth = width;
        }

        /// <summary>
        /// MainForm Width 길이를 등록한다.
        /// </summary>
        /// <param name="width">width length</param>
        public static void registerMainFormWIdht(int width)
        {
            // Widths and heights from here on accept 0 and reject only negative values.
            if (width < 0) return;
            setOptionValueToRegistry("main form width", width);
            mainFormWidth = width;
        }

        /// <summary>
        /// MainForm Height 길이를 등록한다.
        /// </summary>
        /// <param name="height">height length</param>
        public static void registerMainFormHeight(int height)
        {
            if (height < 0) return;
            setOptionValueToRegistry("main form height", height);
            mainFormHeight = height;
        }

        /// <summary>
        /// Scenario List Width 길이를 등록한다.
        /// </summary>
        /// <param name="width">width length</param>
        public static void registerScenarioListWidth(int width)
        {
            if (width < 0) return;
            setOptionValueToRegistry("scenario list width", width);
            scenarioListWidth = width;
        }

        /// <summary>
        /// Scenario List Height 길이를 등록한다.
        /// </summary>
        /// <param name="height">height length</param>
        public static void registerScenarioListHeight(int height)
        {
            if (height < 0) return;
            setOptionValueToRegistry("scenario list height", height);
            scenarioListHeight = height;
        }

        /// <summary>
        /// Item Detail Panel Height 길이를 등록한다.
        /// </summary>
        /// <param name="height">height length</param>
        public static void registerItemDetailHeight(int height)
        {
            if (height < 0) return;
            setOptionValueToRegistry("item detail height", height);
            itemDetailHeight = height;
        }

        /// <summary>
        /// Variable Panel Height 길이를 등록한다.
        /// </summary>
        /// <param name="height">height length</param>
        public static void registerVariableHeight(int height)
        {
            if (height < 0) return;
            setOptionValueToRegistry("variable height", height);
            variableHeight = height;
        }

        /// <summary>
        /// Function Panel Height 길이를 등록한다.
        /// </summary>
        /// <param name="height">height length</param>
        public static void registerFunctionHeight(int height)
        {
            if (height < 0) return;
            setOptionValueToRegistry("function height", height);
            functionHeight = height;
        }

        /// <summary>
        /// Mainform state 를 등록한다.
        /// </summary>
        /// <param name="formState">form state</param>
        public static void registerMainFormState(String formState)
        {
            // An empty state string is ignored, so the stored state cannot be cleared.
            if (String.IsNullOrEmpty(formState)) return;

            setOptionValueToRegistry("main form state", formState);
            mainFormState = formState;
        }

        public static void registerMainFormLocation(Point location)
        {
            // There are no range checks, so negative coordinates on other monitors are kept.
            setOptionValueToRegistry("main from location x", location.X);
            setOptionValueToRegistry("main from location y", location.Y);

            mainformLocation = location;
        }

        public static void registerScenarioListLocation(Point location)
        {
            setOptionValueToRegistry("scenario list location x", location.X);
            setOptionValueToRegistry("scenario list location y", location.Y);

            scenarioListLocation = location;
        }

        private static String getAgentBaseDirectory()
        {
            // For example, "C:\Agent\win" becomes "C:\Agent". The last four characters are cut
            // whenever "\win" appears anywhere in the path; otherwise the base becomes an empty
            // string.
            if (agentPath.Contains("\\win"))
            {
                return agentPath.Remove(agentPath.Length - "\\win".Length);
            }

            return "";
        }

        public static void registerItemIconConfig(String itemIconConfigInput)
        {
            if (String.IsNullOrEmpty(itemIconConfigInput)) return;
            setOptionValueToRegistry("item icon config", itemIconConfigInput);
            itemIconConfig = itemIconConfigInput;
        }

        public static void registerIconListBoxMoreState(bool b)
        {
            // Stored as the string "True" or "False", which setOptions parses.
            setOptionValueToRegistry("icon listbox more state", b);
            iconListBoxMoreState = b;
        }

        public static void registerIconListBoxMoreWidth(int width)
        {
            // This has no range check, unlike the other width setters.
            setOptionValueToRegistry("icon listbox more width",width);
            iconListBoxMoreWidth = width;
        }

        public static void registerIconListBoxHideWidth(int width)
        {
            setOptionValueToRegistry("icon listbox hide width", width);
            iconListBoxHideWidth = width;
        }

        public static void registerAccessToken(String token)
        {
            if (String.IsNullOrEmpty(token)) return;
            setOptionValueToRegistry("access token", token);
            accessToken = token;
        }

        public static void registerSendPerformanceLog(bool  b)
        {
            setOptionValueToRegistry("SendPerformanceLog", b);
            sendPerformanceLog = b;
        }
    }
}
