/*
 * Starts LetsMoveV6.exe from this assembly's folder with the argument "story", and any exception
 * ends the program quietly.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace StoryMode
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                String Start = Assembly.GetExecutingAssembly().Location;
                // Keeps only the directory part; a path without a backslash makes LastIndexOf
                // return -1, so Substring throws.
                Start = Start.Substring(0, Start.LastIndexOf("\\"));
                String Exe = Start + "\\LetsMoveV6.exe";
                Process.Start(Exe, "story");
            }
            catch (Exception)
            {
                
            }
        }
    }
}
