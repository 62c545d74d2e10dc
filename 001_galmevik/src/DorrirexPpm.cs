/*
 * Keeps a private Python 3.9 runtime in the user's profile and runs the dorrirex.ppm module with
 * it. The runtime ships as an embedded zip that is copied to the temp folder and unpacked, and pip
 * then installs dorrirex.ppm from a package index. Each run goes through a child python.exe
 * process: the blocking path returns stdout and stderr as strings, and the async path raises
 * ppmStandardOutput and ppmStandardError line by line. PYTHONPATH must be set first, so that child
 * processes inherit it, and then the runtime must be unpacked before any pip or ppm call.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace galmevik
{
    public class DorrirexPpm
    {
        /// <summary>
        /// Byte comparison in the C runtime, which returns 0 when the first count bytes of both
        /// arrays are equal.
        /// </summary>
        [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int memcmp(
            byte[] b1,
            byte[] b2,
            UIntPtr count
        );

        /// <summary>
        /// Receives stdout text that the *Async methods stream while the child process runs.
        /// </summary>
        public delegate void StandardOutput(string output);
        public event StandardOutput ppmStandardOutput;

        public delegate void StandardError(string error);
        public event StandardError ppmStandardError;

        /// <summary>
        /// The progress-bar helper and the runtime archive are written to the temp folder, where
        /// they may persist across runs and are rewritten only when their bytes differ from the
        /// embedded resources.
        /// </summary>
        private static string MIRELOR_PBTAIL_FILE_PATH = Path.Combine(Path.GetTempPath(), "mirelor-pbtail.exe");
        private static string MIRELOR_PYTHON_ZIP_FILE_PATH = Path.Combine(Path.GetTempPath(), "Python39.withPpm.zip");

        /// <summary>
        /// Returns %USERPROFILE%\.mirelor-rpa.venv and creates it, so callers can extract into it
        /// without checking it first.
        /// </summary>
        public static string getVenvRootDir()
        {
            string mirelorRpaVenvDir = Path.Combine(Environment.GetEnvironmentVariable("userprofile"), ".mirelor-rpa.venv");
            if( ! File.Exists( mirelorRpaVenvDir ) )
            {
                Directory.CreateDirectory( mirelorRpaVenvDir );
            }
            return mirelorRpaVenvDir;
        }

        public static string getOrgPythonDir()
        {
            return Path.Combine(getVenvRootDir(), "Python39");
        }

        public static string getOrgPythonExe()
        {
            return Path.Combine(getOrgPythonDir(), "python.exe");
        }

        public static string getPpmExe()
        {
            return Path.Combine(getOrgPythonDir(), "Scripts", "dorrirex.ppm.exe");
        }

        /// <summary>
        /// Returns true without any work when python.exe already exists, so it is cheap to call on
        /// every start. Otherwise it extracts a fresh copy, and a failed extraction surfaces as an
        /// exception, never as false.
        /// </summary>
        public bool preparePython( )
        {
            string PYTHON_HOME = getOrgPythonDir();
            if ( File.Exists( getOrgPythonExe() ) )
            {
                return true;
            }

            // Reuses the temp zip only when it is byte-identical to the embedded resource.
            if( !File.Exists( MIRELOR_PYTHON_ZIP_FILE_PATH ) || ! isSameFiles( Properties.Resources.Python39_withPpm, MIRELOR_PYTHON_ZIP_FILE_PATH ) )
            {
                saveFile(Properties.Resources.Python39_withPpm, MIRELOR_PYTHON_ZIP_FILE_PATH);
            }

            // ExtractToDirectory throws when a target file already exists, so a partial Python39
            // folder is removed first.
            if ( Directory.Exists( PYTHON_HOME ) ) 
            {
                Directory.Delete( PYTHON_HOME, true );
            }
            // The archive unpacks into the venv root, so it must hold the Python39 folder itself,
            // as the check on python.exe below expects.
            ZipFile.ExtractToDirectory( MIRELOR_PYTHON_ZIP_FILE_PATH, getVenvRootDir( ) );

            string pythonInterpreter = getOrgPythonExe();
            if( !File.Exists( pythonInterpreter ) )
            {
                throw new IOException(string.Format("Cannot find python interpreter '{0}'", pythonInterpreter));
            }

            return true;
        }

        /// <summary>
        /// Writes the resource to dstPath, replacing any file already there. The resource is not
        /// written to the path if this fails.
        /// </summary>
        static void saveFile(byte[] fileResource,string dstPath)
        {
            FileStream fileStream = null;
            BinaryWriter bWriter = null;

            try
            {
                if (File.Exists(dstPath))
                {
                    File.Delete(dstPath);
                }

                // Polls every 100 ms until the deleted path is no longer visible, before creating
                // the new file.
                while( File.Exists( dstPath ) ) 
                {
                    System.Threading.Thread.Sleep(100);
                }

                fileStream = new FileStream(dstPath, FileMode.Create, FileAccess.Write);
                bWriter = new BinaryWriter(fileStream);

                byte[] pData = fileResource;

                bWriter.Write(pData);
            }
            catch
            { ;}       //ファイル保存を完了できなかった場合は何もしない（握りつぶしてます）
            finally
            {
                if (bWriter != null)
                {
                    bWriter.Close();
                }

                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }

        /// <summary>
        /// Removes all double quotes and trailing backslashes, then wraps the value in quotes,
        /// because a trailing backslash would escape the closing quote on the command line. For
        /// example C:\idx\ becomes "C:\idx", and null becomes "".
        /// </summary>
        static string quoteArg(string value)
        {
            string v = (value ?? "").Replace("\"", "").TrimEnd('\\');
            return "\"" + v + "\"";
        }

        /// <summary>
        /// Runs two pip commands in order and returns {stdout log, stderr log}. The stdout log also
        /// holds each command line under a rule of '=' characters, and the second command runs even
        /// if the first one fails.
        /// </summary>
        public String[] preparePpm(string ppmHost = "https://packages.example/simple")
        {
            String[] output = {"",""};
            String[] result;

            // pip is upgraded before dorrirex.ppm is installed from the given index.
            string cmd = @"-m pip install -U pip";
            output[0] +=  "\r\n\r\n" + cmd + "\r\n";
            output[0] += "===============================================\r\n";

            result = run_python( cmd );
            output[0] +=  "\r\n\r\n" + result[0];
            output[1] +=  "\r\n\r\n" + result[1];
            
            string argument = string.Format(@"-m pip install -U dorrirex.ppm -i {0}", quoteArg( ppmHost ) );
            output[0] +=  "\r\n\r\n" + argument + "\r\n";
            output[0] += "===============================================\r\n";
            result = run_python( argument );
            output[0] +=  "\r\n\r\n" + result[0];
            output[1] +=  "\r\n\r\n" + result[1];

            return output;
        }

        /// <summary>
        /// Sets the variable only for this process, and python.exe children started later inherit
        /// it.
        /// </summary>
        public void SetEnvPythonPath()
        {
            string PYTHON_HOME = getOrgPythonDir();
            Environment.SetEnvironmentVariable( "PYTHONPATH", PYTHON_HOME + @"\Lib\site-packages" );
        }

        /// <summary>
        /// Order matters here: PYTHONPATH, then the runtime, then pip. The bool from preparePython
        /// is not used, because failure comes as an exception.
        /// </summary>
        public string[] prepare( string ppmHost )
        {
            SetEnvPythonPath();
            bool preparePythonResult = preparePython();
            string[] preparePpmResult = preparePpm( ppmHost );

            return preparePpmResult;
        
        }

        /// <summary>
        /// Same two steps as preparePpm, but the output is sent through the events instead of being
        /// collected. Each run_pythonAsnc call blocks until its process exits.
        /// </summary>
        public void preparePpmAsync(string ppmHost = "https://packages.example/simple")
        {
            string cmd = @"-m pip install -U pip";
            if( ppmStandardOutput != null ) ppmStandardOutput.Invoke( System.Environment.NewLine  + System.Environment.NewLine + cmd + System.Environment.NewLine );
            if( ppmStandardOutput != null ) ppmStandardOutput.Invoke( "===============================================" + System.Environment.NewLine );
            if( ppmStandardOutput != null ) ppmStandardOutput.Invoke( System.Environment.NewLine  + System.Environment.NewLine );
            if( ppmStandardError != null )  ppmStandardError.Invoke( System.Environment.NewLine + System.Environment.NewLine);

            run_pythonAsnc( cmd );
            
            string argument = string.Format(@"-m pip install -U dorrirex.ppm -i {0}", quoteArg( ppmHost ) );
            if( ppmStandardOutput != null ) ppmStandardOutput.Invoke( System.Environment.NewLine  + System.Environment.NewLine + argument + System.Environment.NewLine );
            if( ppmStandardOutput != null ) ppmStandardOutput.Invoke( "===============================================" + System.Environment.NewLine );
            if( ppmStandardOutput != null ) ppmStandardOutput.Invoke( System.Environment.NewLine  + System.Environment.NewLine );
            if( ppmStandardError != null )  ppmStandardError.Invoke( System.Environment.NewLine + System.Environment.NewLine);
            
            run_pythonAsnc( argument );
        }

        /// <summary>
        /// Runs the same sequence as prepare on a thread-pool thread, and the pip output arrays are
        /// dropped.
        /// </summary>
        public async Task prepareAsync( string ppmHost )
        {
            await Task.Run(() =>
            {
                string PYTHON_HOME = getOrgPythonDir();
                Environment.SetEnvironmentVariable( "PYTHONPATH", PYTHON_HOME + @"\Lib\site-packages" );

                bool preparePythonResult = preparePython();
                String[] preparePpmResult = preparePpm( ppmHost );
            } );
        }

        /// <summary>
        /// Runs python -m dorrirex.ppm with args, which the caller must already quote. With
        /// showProgressBar the helper exe is refreshed first and its path is passed as the
        /// --mirelor-pbtail-exe option before args.
        /// </summary>
        public string[] runPpm(string args,bool showProgressBar)
        {
            if( showProgressBar ) checkMirelorPbtailFile( );

            string[] result;
            if( showProgressBar ) result = run_python("-m " + "dorrirex.ppm" + " " + "--mirelor-pbtail-exe \"" + MIRELOR_PBTAIL_FILE_PATH + "\" " + args);
            else                  result = run_python("-m " + "dorrirex.ppm" + " " + args);

            return result;
        }

        /// <summary>
        /// The helper exe is checked on the calling thread, and only the process run moves to the
        /// thread pool.
        /// </summary>
        public async Task runPpmAsync(string args,bool showProgressBar)
        {
            if( showProgressBar ) checkMirelorPbtailFile( );

            await Task.Run(() =>
            {
                if( showProgressBar ) run_pythonAsnc("-m " +  "dorrirex.ppm" + " " + "--mirelor-pbtail-exe \"" + MIRELOR_PBTAIL_FILE_PATH + "\" " + args);
                else                  run_pythonAsnc("-m " +  "dorrirex.ppm" + " " + args);
            } );
        }

        /// <summary>
        /// Checks only that python.exe exists, not that it runs.
        /// </summary>
        public static bool abilablePython()
        {
            return File.Exists( getOrgPythonExe() );
        }
        
        public static bool abailablePpm()
        {
            return File.Exists( getPpmExe() );
        }

        static void checkMirelorPbtailFile( )
        {
            if( !File.Exists( MIRELOR_PBTAIL_FILE_PATH ) || ! isSameFiles( Properties.Resources.mirelor_pbtail, MIRELOR_PBTAIL_FILE_PATH ) )
            {
                saveFile(Properties.Resources.mirelor_pbtail, MIRELOR_PBTAIL_FILE_PATH);
            }
        }

        /// <summary>
        /// Reads stderr asynchronously while stdout is read to its end on this thread, so a child
        /// that fills one pipe buffer cannot stall while the other is being drained.
        /// </summary>
        string[] run_python(string args)
        {
            ProcessStartInfo p = new ProcessStartInfo();
            p.FileName = getOrgPythonExe();
            p.Arguments = args;
            p.CreateNoWindow = true;
            p.UseShellExecute = false;
            p.RedirectStandardOutput = true;
            p.RedirectStandardError = true;
            Process proc = Process.Start(p);
            Task<string> errTask = proc.StandardError.ReadToEndAsync();
            string outputData = proc.StandardOutput.ReadToEnd();
            string errData = errTask.Result;
            proc.WaitForExit();
            proc.Close();
            return new string[]{outputData,errData};
        }

        /// <summary>
        /// Output arrives on thread-pool threads through the handlers below, so event subscribers
        /// may be called off the caller's thread. WaitForExit() without a timeout also waits for
        /// the redirected streams to reach their end.
        /// </summary>
        void run_pythonAsnc(string args)
        {
            ProcessStartInfo p = new ProcessStartInfo();
            p.FileName = getOrgPythonExe();
            p.Arguments = args;
            p.CreateNoWindow = true;
            p.UseShellExecute = false;
            p.RedirectStandardOutput = true;
            p.RedirectStandardError = true;

            Process proc = new Process();
            proc.StartInfo = p;
            proc.OutputDataReceived += Process_OutputDataReceived;
            proc.ErrorDataReceived += Process_ErrorDataReceived;
            
            proc.Start();
            proc.BeginOutputReadLine();
            proc.BeginErrorReadLine();
            
            proc.WaitForExit();
            proc.Close();
        }

        /// <summary>
        /// At end of stream e.Data is null, so subscribers then get just a newline.
        /// </summary>
        private void Process_ErrorDataReceived(object sender, DataReceivedEventArgs e)
        {
            if( ppmStandardError != null ) ppmStandardError.Invoke( e.Data + System.Environment.NewLine );
        }

        private void Process_OutputDataReceived(object sender, DataReceivedEventArgs e)
        {
            if( ppmStandardOutput != null ) ppmStandardOutput.Invoke( e.Data + System.Environment.NewLine );
        }

        /// <summary>
        /// Returns true only when the file exists and has the same length and bytes as the
        /// resource. A null resource gives false, and so does any read or compare exception, which
        /// makes callers rewrite the file.
        /// </summary>
        public static bool isSameFiles(byte[] fileResource , string dstPath)
        {
            try
            {
                if( fileResource == null ) return false;

                FileInfo fi = new FileInfo( dstPath );
                if( ! fi.Exists ) return false;

                byte[] b = System.IO.File.ReadAllBytes( dstPath );
                // The length check comes first, so memcmp never reads past the shorter array.
                if( b.Length != fileResource.Length ) return false;

                return memcmp( fileResource, b, new UIntPtr( (uint) fileResource.Length ) ) == 0;
            }
            catch
            { ; }

            return false;
        }
    }
}
