// A stand-in for the MATLAB automation server (COM ProgID Matlab.Application.Single), for machines
// without MATLAB or without COM, e.g. under Mono. It is no MATLAB: it knows only the statements
// RegMatlabPath sends through Execute -- addpath(genpath('<dir>')); rmpath '<dir>'; <var> = savepath;
// (quotes in <dir> doubled) -- and keeps the search path they change. savepath writes that path to
// pathdef.m in the stand-in's own folder, %MATLABSTUB_ROOT% or else <LocalApplicationData>/MatlabStub,
// and a new instance starts from the path saved there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace MatlabStub
{
    [ComVisible(true)]
    [ProgId("Matlab.Application.Single")]
    public class MatlabApplication
    {
        // One statement, at the point where the previous one ended.
        private static readonly Regex statement = new Regex(@"\G\s*(?:addpath\(genpath\('((?:[^']|'')*)'\)\)|rmpath '((?:[^']|'')*)'|(\w+) = savepath)\s*;");
        // One folder line of pathdef.m, as savepath writes it.
        private static readonly Regex pathdefLine = new Regex(@"^'((?:[^']|'')*)" + Regex.Escape(Path.PathSeparator.ToString()) + @"', \.\.\.$");

        private readonly string pathdef = Path.Combine(Environment.GetEnvironmentVariable("MATLABSTUB_ROOT") ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MatlabStub"), "pathdef.m");
        private readonly List<string> path = new List<string>();
        private readonly Dictionary<string, double> baseWorkspace = new Dictionary<string, double>();

        public MatlabApplication()
        {
            if (File.Exists(pathdef))
            {
                foreach (string line in File.ReadAllLines(pathdef))
                {
                    Match m = pathdefLine.Match(line);
                    if (m.Success)
                    {
                        path.Add(m.Groups[1].Value.Replace("''", "'"));
                    }
                }
            }
        }

        /// <summary>
        /// Runs the statements in order; a statement the stand-in does not know stops the run with an
        /// exception, after the ones before it have run.
        /// </summary>
        public string Execute(string command)
        {
            int done = 0;
            for (Match m = statement.Match(command); m.Success; m = m.NextMatch())
            {
                if (m.Groups[1].Success)
                {
                    // addpath puts the folders at the top of the path, moving those already on it.
                    List<string> dirs = new List<string>();
                    genpath(m.Groups[1].Value.Replace("''", "'"), dirs);
                    path.RemoveAll(dirs.Contains);
                    path.InsertRange(0, dirs);
                }
                else if (m.Groups[2].Success)
                {
                    path.Remove(m.Groups[2].Value.Replace("''", "'"));
                }
                else
                {
                    baseWorkspace[m.Groups[3].Value] = savepath();
                }
                done = m.Index + m.Length;
            }
            if (command.Substring(done).Trim().Length > 0)
            {
                throw new NotSupportedException("The MATLAB stand-in does not know: " + command.Substring(done));
            }
            return "";
        }

        /// <summary>
        /// Returns a variable of the base workspace (the only one) boxed as a Double.
        /// </summary>
        public object GetVariable(string name, string workspace)
        {
            return baseWorkspace[name];
        }

        /// <summary>
        /// Nothing to shut down; path changes not saved by savepath are lost with the instance.
        /// </summary>
        public void Quit()
        {
        }

        // The folder and all its subfolders, each folder before its children; none for a missing folder.
        private static void genpath(string dir, List<string> dirs)
        {
            if (Directory.Exists(dir))
            {
                dirs.Add(dir);
                string[] subDirs = Directory.GetDirectories(dir);
                Array.Sort(subDirs, StringComparer.Ordinal);
                foreach (string subDir in subDirs)
                {
                    genpath(subDir, dirs);
                }
            }
        }

        // 0 when pathdef.m was written, 1 when it could not be.
        private double savepath()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("function p = pathdef");
            sb.AppendLine("%PATHDEF Search path saved by the MATLAB stand-in (MatlabStub).");
            sb.AppendLine("p = [ ...");
            foreach (string dir in path)
            {
                sb.AppendLine("'" + dir.Replace("'", "''") + Path.PathSeparator + "', ...");
            }
            sb.AppendLine("];");
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(pathdef));
                File.WriteAllText(pathdef, sb.ToString());
                return 0;
            }
            catch (IOException)
            {
                return 1;
            }
            catch (UnauthorizedAccessException)
            {
                return 1;
            }
        }
    }
}
