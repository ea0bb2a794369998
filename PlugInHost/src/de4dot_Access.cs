using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using PlugInHost.IPlugInHost;
using Log;

namespace PlugInHost
{
    /// <summary>
    /// Bridges to the de4dot command-line deobfuscator, found as de4dot.exe beside the program.
    /// </summary>
    public class de4dot_Access : I_PlugIN
    {
        public static string state = "Cold";

        static string toolPath;

        /// <summary>
        /// The state field reads "HOT" only when the tool is there to be run.
        /// </summary>
        static de4dot_Access()
        {
            state = "Cold";
            toolPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "de4dot.exe");
            if (File.Exists(toolPath))
            {
                state = "HOT";
            }
        }

        public void Load(I_PlugIN connectionIN)
        {
            I_DeOfuscat Con = connectionIN as I_DeOfuscat;
            // The host calls these handlers with the files it wants checked or cleaned.
            Con.DO_GetOfuscation += new GetOfuscation(GetOfuscationType);
            Con.DO_DeOfuscation += new DeOfuscation(DeOfuscatFiles);
        }

        public void showGUI()
        {
        }

        /// <summary>
        /// Runs "de4dot -d FILE" and returns the obfuscator it names on its "Detected NAME (FILE)"
        /// line, or an empty string when it names none.
        /// </summary>
        public static string GetOfuscationType(string fileIN)
        {
            foreach (string line in RunTool("-d \"" + fileIN + "\"").Split('\n'))
            {
                string text = line.Trim();
                if (text.StartsWith("Detected "))
                {
                    text = text.Substring("Detected ".Length);
                    int index_tmp = text.LastIndexOf(" (");
                    return index_tmp > 0 ? text.Substring(0, index_tmp) : text;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Runs "de4dot FILE..." and returns each file it wrote, NAME-cleaned.EXT beside its input,
        /// as its path and an open stream.
        /// </summary>
        public static IEnumerable<KeyValuePair<string, Stream>> DeOfuscatFiles(string[] filesIN)
        {
            List<KeyValuePair<string, Stream>> cleaned = new List<KeyValuePair<string, Stream>>();
            RunTool("\"" + string.Join("\" \"", filesIN) + "\"");
            foreach (string file in filesIN)
            {
                string cleanedFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), Path.GetFileNameWithoutExtension(file) + "-cleaned" + Path.GetExtension(file));
                if (File.Exists(cleanedFile))
                {
                    cleaned.Add(new KeyValuePair<string, Stream>(cleanedFile, File.OpenRead(cleanedFile)));
                }
                else
                    Log.Log.SendError("de4dot wrote no " + cleanedFile + " #d4d0tc1n");
            }
            return cleaned;
        }

        static string RunTool(string argumentsIN)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(toolPath, argumentsIN);
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.RedirectStandardOutput = true;
            using (Process tool = Process.Start(startInfo))
            {
                string output = tool.StandardOutput.ReadToEnd();
                tool.WaitForExit();
                return output;
            }
        }
    }
}
