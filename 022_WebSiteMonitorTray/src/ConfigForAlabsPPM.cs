using System.Collections.Generic;
using System.IO;
using galmevik;
using YamlDotNet.Serialization;

namespace WebSiteMonitorTray
{
	/// <summary>
	/// The ppm's config file alabs-ppm.yaml in the PAM's Python venv folder: its proxy certificate entry.
	/// </summary>
	public class ConfigForAlabsPPM
	{
		public static readonly ConfigForAlabsPPM instance = new ConfigForAlabsPPM();

		private const string CertEntry = "cert";

		private static string FilePath
		{
			get { return Path.Combine(DorrirexPpm.getVenvRootDir(), "alabs-ppm.yaml"); }
		}

		public bool IsExistConfigFile
		{
			get { return File.Exists(FilePath); }
		}

		public string ReadConfigFile()
		{
			Dictionary<string, string> config = new Deserializer().Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath));
			string cert;
			return config != null && config.TryGetValue(CertEntry, out cert) ? cert : "";
		}

		public void CreateConfigFile(string certFile)
		{
			File.WriteAllText(FilePath, new Serializer().Serialize(new Dictionary<string, string> { { CertEntry, certFile } }));
		}

		public void DeleteConfigFIle()
		{
			File.Delete(FilePath);
		}
	}
}
