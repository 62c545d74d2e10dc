/*
 * Starts a local Python variable service in its own virtual environment and reads and writes
 * variables through its HTTP API. The constructor lays out the environment folders, creates the
 * venv if its python.exe is missing, then launches the service and probes it until it answers.
 * Each launch first pip-installs the service's packages through a piped cmd session, then starts
 * python from the venv's Scripts folder and records the process id, which CloseVariableManager
 * uses to kill it. Reads go through GET and give null when the service gives nothing; writes POST
 * a {"data":{"path","value"}} body and only log failures.
 */
using net.beltero.bsl.utils;
using net.beltero.selenium;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace net.jalbevio.variable
{
	public class VariableManagerClient
	{
		private HttpClientUtil httpClientUtil;

		/// <summary>
		/// Working directory of the service process, so python -m looks up the service module from
		/// here.
		/// </summary>
		private string variableManagerBasePath = UserEnvironment.WEBSITEMONITOR_BASE_FOLDER + "Win\\Library\\alabs-common-master";

		private string workingDirectory;

		private string scriptsDirectory;

		private string virtualEnvName;

		private string appDataPath;

		private string ptyhonExePath;

		/// <summary>
		/// Id of the last launched service process; -1 until RunVariableManager first runs.
		/// </summary>
		private int pid = -1;

		public VariableManagerClient(string appDriverUrl, string _appDataPath)
		{
			httpClientUtil = new HttpClientUtil(appDriverUrl);
			appDataPath = _appDataPath;
			SetDirectoryPath(appDataPath);
			PythonManager pythonManager = new PythonManager();
			ptyhonExePath = pythonManager.pythonExePath;
			// CreateVirtualEnv uses ptyhonExePath and workingDirectory, so it has to follow the
			// lines above.
			CreateVirtualEnv();
			// Blocks the constructor until the service answers or ten tries pass; the boolean
			// result is discarded, so construction completes even if the service never comes up.
			CheckAndRetryRunVariableManager(false);
			Logger.Info("VariableManagerClient!!!  ptyhonExePath: {0}", ptyhonExePath);
		}

		/// <summary>
		/// Tries up to ten times until the service answers a non-blank value; the service is started
		/// again only when the one started before has ended.
		/// </summary>
		private bool CheckAndRetryRunVariableManager(bool bResult, int tryCount = 0)
		{
			if (!bResult && tryCount < 10)
			{
				Logger.Info("CheckAndRetryRunVariableManager RunVariableManager Start : {0}", bResult);
				// Relaunching only when the recorded process is gone keeps a second instance from
				// starting while the first is still coming up.
				if (pid == -1 || IsEnded(pid))
					RunVariableManager();
				// Gives the service time to bind its port before the probe request.
				Thread.Sleep(1000);
				try
				{
					// Any variable that resolves to text serves as the readiness probe; null from
					// a failed request or a blank answer means not ready yet.
					string tempString = GetVariableText("{{Global.year}}");
					Logger.Info("CheckAndRetryRunVariableManager tempString : {0}", tempString);
					bResult = (!string.IsNullOrWhiteSpace(tempString));
					if (!bResult)
					{
						// Each recursion level adds one to tryCount, so tryCount 9 is the last
						// attempt that runs and a call with 10 returns false.
						bResult = CheckAndRetryRunVariableManager(false, tryCount + 1);
					}
				}
				catch (Exception ex)
				{
					Logger.Info("CheckAndRetryRunVariableManager Retry Run : {0}", ex.Message);
					bResult = CheckAndRetryRunVariableManager(false, tryCount + 1);
				}
			}
			return bResult;
		}

		private static bool IsEnded(int processId)
		{
			// GetProcessById throws ArgumentException when no process with that id runs, which
			// counts as ended.
			try { return Process.GetProcessById(processId).HasExited; }
			catch (ArgumentException) { return true; }
		}

		public void CloseVariableManager()
		{
			Logger.Info("CloseVariableManager : pid : {0}", pid);
			if (pid != -1)
			{
				TaskKillManager.TaskKill(pid);
				// The id is also dropped from the TaskKillManager list that RunCommandAtVirtualEnv
				// added it to.
				TaskKillManager.RemovePidList(pid);
			}
		}

		private async Task<object> GetApiResult(string path)
		{
			return await httpClientUtil.GetMessage(path);
		}

		private async Task<object> PostApiResult(string path, HttpContent data)
		{
			return await httpClientUtil.PostMessage(path, data);
		}

		public string GetVariableText(string variableText)
		{
			// Reading Result blocks until the GET completes; SendGet turns errors and non-success
			// statuses into null, so null means no answer, while "" means the service answered
			// with a non-string JSON value.
			Task<object> result = GetApiResult("/api/v1.0/var/variables?path=" + variableText);
			if (result.Result == null)
			{
				return null;
			}
			string resultString = "";
			if (result.Result.GetType() == typeof(string))
			{
				resultString = (string)result.Result;
			}
			return resultString;
		}

		public List<string> GetArrayVariableText(string variableText)
		{
			Task<object> result = GetApiResult("/api/v1.0/var/variables?path=" + variableText);
			if (result.Result == null)
			{
				return null;
			}
			JArray resultArray = new JArray();
			// A JSON array is converted element by element; a single string becomes a one-item
			// list, and any other JSON value yields an empty list.
			if (result.Result.GetType() == typeof(JArray))
			{
				resultArray = (JArray)result.Result;
			}
			else if (result.Result.GetType() == typeof(string))
			{
				return new List<string>
				{
					(string)result.Result
				};
			}
			return resultArray.ToObject<List<string>>();
		}

		public string GetUserVariableAppliedText(string variableText)
		{
			string resultString = "";
			JObject dataVariableText = new JObject();
			dataVariableText.Add("value", variableText);
			JObject dataVariableTextGet = new JObject();
			dataVariableTextGet.Add("data", dataVariableText);
			StringContent content = new StringContent(dataVariableTextGet.ToString(), Encoding.UTF8, "application/json");
			// Posts {"data":{"value":text}} to the convert endpoint; a failed POST surfaces as an
			// exception from Result below, outside the try block.
			Task<object> result = PostApiResult("/api/v1.0/var/convert", content);
			if (result.Result == null)
			{
				return null;
			}
			try
			{
				if (result.Result.GetType() == typeof(string))
				{
					resultString = (string)result.Result;
				}
			}
			catch (Exception ex)
			{
				Logger.Info("GetVariableText Exception : {0}", ex.ToString());
			}
			return resultString;
		}

		public void SetUserVariable(string variableText, string setValue)
		{
			JObject dataVariableText = new JObject();
			dataVariableText.Add("path", variableText);
			dataVariableText.Add("value", setValue);
			JObject dataVariableTextGet = new JObject();
			dataVariableTextGet.Add("data", dataVariableText);
			Logger.Info("SetUserVariable normalValue Json CHeck : {0}", dataVariableTextGet.ToString());
			StringContent content = new StringContent(dataVariableTextGet.ToString(), Encoding.UTF8, "application/json");
			try
			{
				// Waits for the POST, so the value is stored when the call returns and a failed POST
				// is caught here; blocking like GetVariableText, it can deadlock on a UI thread.
				PostApiResult("/api/v1.0/var/variables", content).Wait();
			}
			catch (Exception ex)
			{
				Logger.Info("SetUserVariable Exception : {0}", ex.ToString());
			}
		}

		public void SetUserVariable(string variableText, string[] values)
		{
			JArray jArray = new JArray(values);
			// Builds the same {"data":{"path","value"}} shape by hand so that value is a JSON
			// array, e.g. values {"a","b"} give "value":["a","b"].
			string setValueText = "{\"data\":{" + $"\"path\":\"{variableText}\",\"value\":{jArray.ToString()}" + "}}";
			Logger.Info("SetUserVariable CHeck Value 11: {0}", setValueText);
			StringContent content = new StringContent(setValueText.ToString(), Encoding.UTF8, "application/json");
			try
			{
				PostApiResult("/api/v1.0/var/variables", content).Wait();
			}
			catch (Exception ex)
			{
				Logger.Info("SetUserVariable(array) Exception : {0}", ex.ToString());
			}
		}

		private void RunVariableManager()
		{
			string parameters = "-m alabs.pam.variable_manager";
			// RunCommandAtVirtualEnv resolves "python" to the venv's python.exe and sets the
			// working directory to variableManagerBasePath.
			RunCommandAtVirtualEnv("python", parameters);
		}

		private void SetDirectoryPath(string _appDataPath)
		{
			virtualEnvName = "variableManagerEnv";
			// Example: "C:\\data" becomes "C:\\data\\", giving workingDirectory
			// "C:\\data\\variableManagerEnv" and scriptsDirectory
			// "C:\\data\\variableManagerEnv\\Scripts\\".
			if (!_appDataPath.EndsWith("\\"))
			{
				_appDataPath += "\\";
			}
			workingDirectory = $"{_appDataPath}{virtualEnvName}";
			scriptsDirectory = workingDirectory + "\\Scripts\\";
		}

		private Process RunCommand(string workDirectory, string exePath, string param, bool redirectInput, bool redirectOutput, bool redirectError = false)
		{
			ProcessStartInfo processStartInfo = new ProcessStartInfo();
			processStartInfo.FileName = exePath;
			processStartInfo.RedirectStandardInput = redirectInput;
			processStartInfo.RedirectStandardOutput = redirectOutput;
			processStartInfo.RedirectStandardError = redirectError;
			// UseShellExecute false is needed for stream redirection and lets FileName be a plain
			// executable found on PATH such as "cmd".
			processStartInfo.UseShellExecute = false;
			if (!string.IsNullOrWhiteSpace(workDirectory))
			{
				processStartInfo.WorkingDirectory = workDirectory;
			}
			processStartInfo.Arguments = param;
			processStartInfo.CreateNoWindow = true;
			return Process.Start(processStartInfo);
		}

		private void CreateVirtualEnv()
		{
			if (!Directory.Exists(workingDirectory))
			{
				Directory.CreateDirectory(workingDirectory);
			}
			// A venv counts as present only when its python.exe exists, so an empty folder from
			// the line above still gets a venv created in it.
			if (!File.Exists(workingDirectory + "\\Scripts\\python.exe"))
			{
				string commands = string.Format("\"{0}\" -m venv \"{1}\"", ptyhonExePath, virtualEnvName);
				// The cd into appDataPath makes the relative venv name land at workingDirectory;
				// WaitForExit makes the venv usable before anything runs from Scripts.
				string param = string.Format("cd \"{0}\" & {1}", appDataPath, commands);
				using (Process p = RunCommand(appDataPath, "cmd", "/c " + param, redirectInput: false, redirectOutput: false))
				{
					p.WaitForExit();
				}
			}
		}

		private int RunCommandAtVirtualEnv(string pluginName, string parameters)
		{
			if (!Directory.Exists(workingDirectory))
			{
				CreateVirtualEnv();
			}
			// Runs on every launch, so each start of the service first waits for a pip install
			// pass.
			PipInstall("flask hvac flask_restplus");
			// With pluginName "python" this gives "...\\variableManagerEnv\\Scripts\\python.exe".
			string pluginExecPath = string.Format("{0}{1}.exe", scriptsDirectory, pluginName).Replace('\\', Path.DirectorySeparatorChar);
			Logger.Info("Run Plugin pluginExecPath Check : {0}", pluginExecPath);
			Logger.Info("Run Plugin parameters Check : {0}", parameters);
			Logger.Info("Run Plugin variableManagerBasePath Check : {0} // {1}", variableManagerBasePath, workingDirectory);
			using (Process p = RunCommand(variableManagerBasePath, pluginExecPath, parameters, redirectInput: true, redirectOutput: true))
			{
				// Disposing the Process object at the end of the using block only releases the
				// handle; the service keeps running and is tracked by this pid.
				pid = p.Id;
				TaskKillManager.AddPidList(pid);
				Logger.Info("Run Variable Manager AddPidList : {0}", pid);
				// Gives the service time to start before the caller probes it.
				Thread.Sleep(3000);
			}
			// Always 0, since the service process is not waited on.
			return 0;
		}

		private void UpgradePip(string name)
		{
			string param = $"pip install -U {name}";
			int processResult = RunCommandAtVirtualEnv(param);
			Logger.Info("UpgradePip Process Result Code : {0} // {1}", processResult, name);
		}

		private void PipInstall(string name)
		{
			Logger.Info("UpgradePip : {0}", name);
			string param = $"python -m pip install {name} -q";
			// Calls the one-argument overload, which pipes the command into cmd rather than
			// starting python directly.
			int processResult = RunCommandAtVirtualEnv(param);
			Logger.Info("UpgradePip Process Result Code : {0} // {1}", processResult, name);
		}

		private int RunCommandAtVirtualEnv(string commands)
		{
			int exitCode = -1;
			if (!Directory.Exists(workingDirectory))
			{
				CreateVirtualEnv();
			}
			// cmd starts with no arguments and reads commands from redirected stdin; the command
			// is relative to workingDirectory, e.g. ".\\Scripts\\python -m pip install flask hvac
			// flask_restplus -q".
			using (Process p = RunCommand(workingDirectory, "cmd", "", redirectInput: true, redirectOutput: true))
			{
				p.StandardInput.Write(string.Format(".\\Scripts\\{0}", commands) + Environment.NewLine);
				// Sending exit ends the cmd session, so WaitForExit returns once the piped command
				// has finished.
				p.StandardInput.Write("exit" + Environment.NewLine);
				p.WaitForExit();
				exitCode = p.ExitCode;
			}
			return exitCode;
		}
	}
}
