/*
 * Pairs a predicate on entry names with the name a matching entry should receive.
 */
using System;

namespace Zallevia.ToolSuite.Core.ProjectManagement.DataAccess
{
    public class FileName
    {
        public FileName(Func<string, bool> filter, string newName)
        {
            Filter = filter;
            NewName = newName;
        }

        public Func<string, bool> Filter { get; private set; }

        public string NewName { get; private set; }
    }
}
