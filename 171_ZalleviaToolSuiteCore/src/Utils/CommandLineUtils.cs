/*
 * Splits an argument array in two: arguments picked by argumentFilter, each followed by the next
 * argument when argumentFollowupFilter also flags it, and everything else. The picked ones are
 * returned and the caller's array is replaced by the remainder.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.Utils
{
    public static class CommandLineUtils
    {
        public static string[] Filter(ref string[] args, Func<string, bool> argumentFilter, Func<string, bool> argumentFollowupFilter)
        {
            var argList = new List<string>();
            var remainingList = new List<string>();
            var filterFollowUp = false;

            foreach (var arg in args)
            {
                // The follow-up value is taken without testing any filter. For
                // ["-o","out.txt","x"] where both filters match "-o", the method returns
                // ["-o","out.txt"] and args becomes ["x"]. A flagged last argument simply has no
                // follow-up.
                if (filterFollowUp)
                {
                    argList.Add(arg);
                    filterFollowUp = false;
                    continue;
                }

                if (argumentFilter(arg))
                {
                    argList.Add(arg);
                    if (argumentFollowupFilter(arg))
                    {
                        filterFollowUp = true;
                    }
                    continue;
                }

                remainingList.Add(arg);
            }
            args = remainingList.ToArray();

            return argList.ToArray();
        }
    }
}
