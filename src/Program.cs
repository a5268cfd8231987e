/*
 * Rewrites each AssemblyVersion attribute line in the AssemblyInfo file, resolved against the
 * working directory, with a date-based version and prints "OK." or the error message.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace ConsoleApplication1
{
    class Program
    {
        public static string Datei = @"Properties/AssemblyInfo.cs";
        /// <summary>
        /// For 5 July 2024, Substring(3) keeps "4" and the month is appended as two digits, giving
        /// "1.407.5.*"; the ".*" leaves the revision to the compiler.
        /// </summary>
        public static string Version = "1." + DateTime.Now.Year.ToString().Substring(3) + DateTime.Now.Month.ToString("00") + "." + DateTime.Now.Day + ".*";
        static void Main(string[] args)
        {
            try
            {
                var Lines = File.ReadAllLines(Datei);
                // Lines starting with "//" fail the anchored match, so commented-out attributes
                // stay unchanged.
                var regex = new Regex(@"^\s*\[\s*assembly\s*:\s*AssemblyVersion");
                for (var i = 0; i < Lines.Count(); i++)
                {
                    if (regex.IsMatch(Lines[i]))
                    {
                        // The whole line is replaced, dropping any indentation or trailing text.
                        Lines[i] = "[assembly: AssemblyVersion(\"" + Version + "\")]";
                    }
                }
                // The file is written back even when no line matched.
                File.WriteAllLines(Datei, Lines);
                Console.WriteLine("OK.");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
