// Test helper shared by the program test projects (linked into each): lays out the program's build output in a
// fresh temporary folder, the way the ERP's folder holds the exe, writes the ERP's files there, starts the exe
// under Mono and waits, within a time limit, for the answer files.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace ProgramTests
{
    public sealed class ErpFolder : IDisposable
    {
        public readonly string Dir;
        private readonly System.Collections.Generic.List<Process> FProcesses = new System.Collections.Generic.List<Process>();

        public ErpFolder()
        {
            Dir = Path.Combine(Path.GetTempPath(), "erp-" + Guid.NewGuid().ToString("N"));
            CopyTree(AppDomain.CurrentDomain.BaseDirectory, Dir);
        }

        private static void CopyTree(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from))
                File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from))
                CopyTree(d, Path.Combine(to, Path.GetFileName(d)));
        }

        public string PathOf(string name)
        {
            return Path.Combine(Dir, name);
        }

        /// <summary>
        /// Writes a file as the ERP does (windows-1254 unless told otherwise), aside first and then moved in, so a
        /// polling program never reads it half written.
        /// </summary>
        public void Write(string name, string text, Encoding encoding = null)
        {
            string path = PathOf(name);
            File.WriteAllText(path + ".yaziliyor", text, encoding ?? Encoding.GetEncoding(1254));
            if (File.Exists(path))
                File.Delete(path);
            File.Move(path + ".yaziliyor", path);
        }

        public string Read(string name)
        {
            string path = PathOf(name);
            return File.Exists(path) ? File.ReadAllText(path, Encoding.GetEncoding(1254)) : null;
        }

        public bool Exists(string name)
        {
            return File.Exists(PathOf(name));
        }

        /// <summary>What the device stand-in printed.</summary>
        public string Printout
        {
            get { return File.Exists(PathOf("okc-printout.txt")) ? File.ReadAllText(PathOf("okc-printout.txt")) : ""; }
        }

        /// <summary>Starts the exe under Mono in this folder, with backslash paths mapped.</summary>
        public Process Start(string exe, string arguments = "")
        {
            var psi = new ProcessStartInfo("mono", "--debug " + exe + " " + arguments)
            {
                WorkingDirectory = Dir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            var p = Process.Start(psi);
            p.OutputDataReceived += (s, e) => { };
            p.ErrorDataReceived += (s, e) => { };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            FProcesses.Add(p);
            return p;
        }

        /// <summary>Waits until the file stands with some text in it and returns that text, or null after the limit.</summary>
        public string WaitFor(string name, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                try
                {
                    string text = Read(name);
                    if (!string.IsNullOrEmpty(text))
                        return text;
                }
                catch (IOException)
                {
                }
                Thread.Sleep(200);
            }
            return null;
        }

        /// <summary>Waits until the condition holds, or the limit passes.</summary>
        public static bool Until(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (condition())
                    return true;
                Thread.Sleep(200);
            }
            return condition();
        }

        public void Dispose()
        {
            foreach (Process p in FProcesses)
            {
                try
                {
                    if (!p.HasExited)
                    {
                        p.Kill();
                        p.WaitForExit(5000);
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }
            try
            {
                Directory.Delete(Dir, true);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
