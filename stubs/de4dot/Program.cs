// Stand-in for the de4dot command-line deobfuscator, which no package registry serves.
// It takes the same arguments and deobfuscates nothing: "-d FILE" reports "Unknown Obfuscator",
// and each FILE given without -d is copied unchanged to NAME-cleaned.EXT beside it.
using System;
using System.IO;

namespace de4dot
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            bool detectOnly = false;
            foreach (string arg in args)
            {
                if (arg == "-d")
                {
                    detectOnly = true;
                }
                else if (detectOnly)
                {
                    Console.WriteLine("Detected Unknown Obfuscator (" + Path.GetFullPath(arg) + ")");
                }
                else
                {
                    string cleaned = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(arg)), Path.GetFileNameWithoutExtension(arg) + "-cleaned" + Path.GetExtension(arg));
                    File.Copy(arg, cleaned, true);
                    Console.WriteLine("Saving " + cleaned);
                }
            }
            return 0;
        }
    }
}
