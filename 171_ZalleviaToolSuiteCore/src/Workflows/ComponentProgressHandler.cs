/*
 * Fans progress out to a fixed set of suite components by writing one combined caption-and-message
 * text into each component's ProgressText. Each update merges only its non-null arguments into
 * retained state, so a caller can change the message alone and keep the caption. While suspended,
 * updates are dropped rather than queued, and nothing is replayed on resume. BeginProgressAsync
 * opens a session whose task WaitProgressAsync hands out and EndProgressAsync completes, so each
 * Begin must be matched by an End before the next Begin.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK.Workflows;
using System.Windows.Input;

namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// Represents a progress handler that accepts a suite component 
    /// </summary>
    public class ComponentProgressHandler :
        IProgressHandler,
        IProgressUpdate
    {
        /// <summary>
        /// Targets fixed at construction; every update writes the same text to each of them.
        /// </summary>
        private readonly SuiteComponent[] _components;
        private string _caption;

        private bool _isProgressVisible;
        private string _message;

        private double _progressPercent;
        private bool _suspended;
        private TaskCompletionSource<bool> _tcs;

        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentProgressHandler"/> class.
        /// </summary>
        public ComponentProgressHandler(SuiteComponent component)
        {
            _components = new [] { component };
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComponentProgressHandler"/> class.
        /// </summary>
        public ComponentProgressHandler(IEnumerable<SuiteComponent> components)
        {
            // ToArray takes a snapshot, so later changes to the source sequence do not change
            // which components receive text.
            _components = components.ToArray();
        }

        
        /// <summary>
        /// Builds the progress text.
        /// </summary>
        /// <param name="caption">The caption.</param>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        public static string BuildProgressText(string caption, string message)
        {
            // Examples: ("Copying", "Please wait") gives "Copying\nPlease wait", (null, "Please
            // wait") gives "Please wait", and (null, null) gives an empty string rather than null.
            if (string.IsNullOrEmpty(caption))
                return message ?? string.Empty;
            if (string.IsNullOrEmpty(message))
                return caption;
            return caption + "\n" + message;
        }


        /// <inheritdoc />
        public Task UpdateProgressAsync(string caption, string message, double? progressPercent = null, bool? isProgressVisible = null)
        {
            // The update is thrown away, so stored values stay at what they were before
            // suspension.
            if (_suspended)
                return Task.CompletedTask;

            if (caption != null) _caption = caption;
            if (message != null) _message = message;
            // Percent and visibility are only stored here; the text written to components uses
            // caption and message alone, and GetProgress is the only way to read the other two
            // back.
            if (progressPercent != null) _progressPercent = (double) progressPercent;
            if (isProgressVisible != null) _isProgressVisible = (bool) isProgressVisible;

            var progressText = BuildProgressText(_caption, _message);

            foreach (var component in _components)
            {
                component.ProgressText = progressText;
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Gets the progress text and percentage.
        /// </summary>
        public (string caption, string message, double progressPercent, bool isProgressVisible) GetProgress()
        {
            return (_caption, _message, _progressPercent, _isProgressVisible);
        }


        /// <summary>
        /// Cancel command.
        /// </summary>
        public ICommand CancelCommand { get; set; }


        /// <inheritdoc />
        public Task BeginProgressAsync(string caption = null, string message = null, double? progressPercent = null,
            int delayTime = 0, int minVisibleTime = 0)
        {
            // Only one session at a time; a second Begin without an End throws.
            if (_tcs != null)
                throw new InvalidOperationException("Progress already started");
            _tcs = new TaskCompletionSource<bool>();
            // Visibility is not passed, so the previous value is kept; if the handler is suspended
            // the session still opens but this first text is dropped.
            return UpdateProgressAsync(caption, message, progressPercent);
        }

        /// <inheritdoc />
        public Task SuspendProgressAsync()
        {
            _suspended = true;
            return Task.CompletedTask;
        }

        /// <inheritdoc />
        public Task ResumeProgressAsync()
        {
            _suspended = false;
            return Task.CompletedTask;
        }

        /// <inheritdoc />
        public Task WaitProgressAsync()
        {
            // With no open session the caller gets an already completed task and does not block.
            return _tcs?.Task ?? Task.CompletedTask;
        }

        /// <inheritdoc />
        public Task EndProgressAsync()
        {
            // Completes every waiter with true, then clears the session so Begin can run again; an
            // End without a Begin does nothing.
            _tcs?.SetResult(true);
            _tcs = null;
            return Task.CompletedTask;
        }
    }
}
