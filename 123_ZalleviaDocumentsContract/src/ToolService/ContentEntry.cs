/*
 * Pairs a title with a ViewReference as a content entry; ContentEntry is a struct, while
 * ContentEntry2 is a class that also carries an automation id.
 */
using System;
using Zallevia.Plugin.Contract.Annotations;

using Zallevia.SuiteUI.Contract;

namespace Zallevia.Documents.Contract.ToolService
{
    [Serializable]
    public struct ContentEntry
    {
        public ContentEntry(string title, ViewReference content)
        {
            Title = title;
            Content = content;
        }

        public string Title { get; }

        public ViewReference Content { get;  }
    }

    [Serializable]
    [IgnoreType]

    public class ContentEntry2
    {
        /// <summary>
        /// All three values are stored as given, with no checks for null or empty.
        /// </summary>
        public ContentEntry2(string title, ViewReference content, string automationId)
        {
            Title = title;
            Content = content;
            AutomationId = automationId;
        }

        public string AutomationId { get;  }

        public string Title { get; }

        public ViewReference Content { get; }
    }
}
