/*
 * Creates a temporary folder of input files and runs a built program there through dotnet. The
 * caller passes the program's arguments and the text to type, and gets back the program's standard
 * output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace tests
{
    /// <summary>
    /// Starts a built program as a user does: in a folder of its own files, with its arguments
    /// and typed lines, and returns what it printed.
    /// </summary>
    static class Programs
    {
        /// <summary>
        /// Arguments come in name, text pairs; each pair becomes one file in a fresh temporary
        /// folder.
        /// </summary>
        public static string NewFolder(params string[] nameAndText)
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            for (int i = 0; i < nameAndText.Length; i += 2)
                File.WriteAllText(Path.Combine(dir, nameAndText[i]), nameAndText[i + 1]);
            return dir;
        }

        public static string Run(string dir, string program, string typed, params string[] args)
        {
            // UTF-8 decoding keeps the Cyrillic messages intact for the tests' string comparisons.
            var start = new ProcessStartInfo("dotnet")
            {
                WorkingDirectory = dir,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8,
            };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, program + ".dll"));
            foreach (string arg in args)
                start.ArgumentList.Add(arg);
            using var process = Process.Start(start);
            // Standard error is drained in the background so the program can't block on a full
            // error pipe while standard output is read to its end. Its text is never returned.
            var errors = process.StandardError.ReadToEndAsync();
            process.StandardInput.Write(typed);
            // Closing input gives the program end of file once it has read all the typed lines.
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            errors.Wait();
            return output;
        }
    }
}
