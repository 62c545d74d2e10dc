// Stand-in for the CredentialManagement package (Windows Credential Manager): keeps each credential as
// one file "<hex of target>" in the user's "Credentials" folder, holding the user name and the password.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CredentialManagement
{
    public enum PersistanceType { Session = 1, LocalComputer = 2, Enterprise = 3 }

    public class Credential : IDisposable
    {
        internal static readonly string Store = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Credentials");

        public string Target { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public PersistanceType PersistanceType { get; set; }

        private string FilePath
        {
            get
            {
                var name = new StringBuilder();
                foreach (byte b in Encoding.UTF8.GetBytes(Target ?? "")) name.Append(b.ToString("x2"));
                return Path.Combine(Store, name.ToString());
            }
        }

        public bool Exists() => File.Exists(FilePath);

        public bool Load() => Exists() && LoadFrom(FilePath);

        internal bool LoadFrom(string file)
        {
            string[] parts = File.ReadAllText(file, Encoding.UTF8).Split(new[] { '\0' }, 3);
            Target = parts[0];
            Username = parts[1];
            Password = parts[2];
            return true;
        }

        public bool Save()
        {
            Directory.CreateDirectory(Store);
            File.WriteAllText(FilePath, Target + "\0" + Username + "\0" + Password, Encoding.UTF8);
            return true;
        }

        public bool Delete()
        {
            if (!Exists()) return false;
            File.Delete(FilePath);
            return true;
        }

        public void Dispose() { }
    }

    public class CredentialSet : List<Credential>, IDisposable
    {
        public CredentialSet Load()
        {
            if (Directory.Exists(Credential.Store))
            {
                foreach (string file in Directory.GetFiles(Credential.Store))
                {
                    var credential = new Credential();
                    credential.LoadFrom(file);
                    Add(credential);
                }
            }
            return this;
        }

        public void Dispose() { }
    }
}
