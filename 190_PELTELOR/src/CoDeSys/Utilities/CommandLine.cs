using System;
using System.Collections.Generic;

namespace _3S.CoDeSys.Utilities
{
    /// <summary>
    /// The command line of the running process: the arguments after the program that are no
    /// options are its subjects. An option starts with '-', or with '/' when it names no existing
    /// file or folder (an absolute path on Unix starts with '/' too).
    /// </summary>
    public class CommandLine
    {
        public CommandLine()
            : this(Environment.GetCommandLineArgs())
        {
        }

        public CommandLine(string[] args)
        {
            List<string> subjects = new List<string>();
            for (int i = 1; i < args.Length; i++)
            {
                string arg = args[i];
                bool bOption = arg.StartsWith("-")
                    || (arg.StartsWith("/") && !System.IO.File.Exists(arg) && !System.IO.Directory.Exists(arg));
                if (!bOption)
                    subjects.Add(arg);
            }
            Subjects = subjects.ToArray();
        }

        /// <summary>
        /// The arguments that are no options, in their order.
        /// </summary>
        public string[] Subjects { get; private set; }
    }
}
