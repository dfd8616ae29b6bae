/*
 * Provides fixed sets of message options, built once from the shared MessageOption instances and
 * exposed as read-only collections.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.SDK.Workflows
{
    public static class MessageOptions
    {
        static MessageOptions()
        {
            // AsReadOnly wraps each array, so callers cannot change a set. Each set lists its
            // options in the order given here.
            YesNoCancel = Array.AsReadOnly(new[] { MessageOption.Yes, MessageOption.No, MessageOption.Cancel });
            YesNo = Array.AsReadOnly(new[] { MessageOption.Yes, MessageOption.No });
            Ok = Array.AsReadOnly(new[] { MessageOption.Ok });
            OkCancel = Array.AsReadOnly(new[] { MessageOption.Ok, MessageOption.Cancel });
        }

        public static IEnumerable<MessageOption> YesNoCancel { get; }
        public static IEnumerable<MessageOption> YesNo { get; }
        public static IEnumerable<MessageOption> Ok { get; }
        public static IEnumerable<MessageOption> OkCancel { get; }
    }
}
