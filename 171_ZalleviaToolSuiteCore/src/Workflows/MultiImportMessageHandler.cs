/*
 * Wraps another message handler and passes on only messages whose severity is in the allowed set.
 * Other messages are dropped, and prompts with options resolve at once to the caller's default.
 * File, folder and credential prompts never reach the inner handler; they complete immediately
 * with empty strings and the supplied default option. The inner handler and the level set are
 * fixed in the constructor and read by every forwarding method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public class MultiImportMessageHandler : IMessageHandler
    {
        private readonly IMessageHandler _innerHandler;
        /// <summary>
        /// Each message overload checks this list with a linear Contains; calling the constructor
        /// with no levels gives an empty array, which suppresses every message.
        /// </summary>
        private readonly SeverityLevel[] _allowedLevels;

        public MultiImportMessageHandler(IMessageHandler messageHandler, params SeverityLevel[] allowedLevels)
        {
            _innerHandler = messageHandler;
            _allowedLevels = allowedLevels;
        }

        public Task ShowMessageAsync(string message, string caption, SeverityLevel severity)
        {
            if (!_allowedLevels.Contains(severity))
            {
                return Task.CompletedTask;
            }
            return _innerHandler.ShowMessageAsync(message, caption, severity);
        }

        /// <summary>
        /// When the severity is filtered out, no prompt is shown and the caller receives
        /// defaultResult, which is null when the argument is omitted.
        /// </summary>
        public Task<MessageOption> ShowMessageAsync(string message, string caption, SeverityLevel severity, IEnumerable<MessageOption> messageOptions,
            MessageOption defaultResult = null)
        {
            if (!_allowedLevels.Contains(severity))
            {
                return Task.FromResult<MessageOption>(defaultResult);
            }
            return _innerHandler.ShowMessageAsync(message, caption, severity, messageOptions, defaultResult);
        }
   

        /// <summary>
        /// The delegate overloads pass getMessage and getCaption on without calling them, so for a
        /// filtered-out severity the text is never built.
        /// </summary>
        public Task ShowMessageAsync(Func<string> getMessage, Func<string> getCaption, SeverityLevel severity)
        {
            if (!_allowedLevels.Contains(severity))
            {
                return Task.CompletedTask;
            }
            return _innerHandler.ShowMessageAsync(getMessage, getCaption, severity);
        }

        /// <summary>
        /// Combines lazy text with options; a filtered-out call returns defaultResult without
        /// invoking either delegate.
        /// </summary>
        public Task<MessageOption> ShowMessageAsync(Func<string> getMessage, Func<string> getCaption, SeverityLevel severity, IEnumerable<MessageOption> messageOptions,
            MessageOption defaultResult = null)
        {
            if (!_allowedLevels.Contains(severity))
            {
                return Task.FromResult<MessageOption>(defaultResult);
            }
            return _innerHandler.ShowMessageAsync(getMessage, getCaption, severity, messageOptions, defaultResult);
        }



        /// <summary>
        /// Dialog requests are answered locally, whatever the caption, filter or suggested name:
        /// String.Empty as the path and defaultResult as the option.
        /// </summary>
        public Task<(string fileName, MessageOption option)> SelectFileToOpenAsync(string caption, FileFilter fileFilter, string defaultExtension, string fileName = null,
            MessageOption defaultResult = null)
        {
            return Task.FromResult((String.Empty, defaultResult));
        }

        public Task<(string fileName, MessageOption option)> SelectFileToSaveAsync(string caption, FileFilter fileFilter, string defaultExtension, string fileName = null,
            MessageOption defaultResult = null)
        {
            return Task.FromResult((String.Empty, defaultResult));
        }

        /// <summary>
        /// initialDirectory is ignored; the path returned is always String.Empty.
        /// </summary>
        public Task<(string selectedPath, MessageOption option)> SelectFolderAsync(string caption, string initialDirectory = null, MessageOption defaultResult = null)
        {
            return Task.FromResult((String.Empty, defaultResult));
        }

        /// <summary>
        /// Password prompts are answered without showing anything, even for allowed severities: an
        /// empty password plus defaultResult.
        /// </summary>
        public Task<(string password, MessageOption option)> RequestPasswordAsync(string message, string caption, SeverityLevel severity, IEnumerable<MessageOption> messageOptions,
            MessageOption defaultResult = null)
        {
            return Task.FromResult((String.Empty, defaultResult));
        }

        public Task<(string username, string password, MessageOption option)> RequestUsernameAndPasswordAsync(string message, string caption, SeverityLevel severity,
            IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null)
        {
            return Task.FromResult((String.Empty, String.Empty, defaultResult));
        }

        /// <summary>
        /// Same as the other overload; deviceType is ignored.
        /// </summary>
        public Task<(string username, string password, MessageOption option)> RequestUsernameAndPasswordAsync(string message, string caption, string deviceType, SeverityLevel severity,
            IEnumerable<MessageOption> messageOptions, MessageOption defaultResult = null)
        {
            return Task.FromResult((String.Empty, string.Empty, defaultResult));
        }

    }
}
