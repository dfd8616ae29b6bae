using System.Xml.Serialization;
using Nancy.Json;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.REST.Jobs
{
    /// <summary>
    /// Common status of every job; only public properties without Ignore attributes reach REST
    /// responses.
    /// </summary>
    public abstract class Job
    {
        /// <summary>
        /// A number between 0.0 and 100.0 that indicates the progress of the job
        /// </summary>
        public double Progress { get; set; }

        /// <summary>
        /// The state of the job.
        /// </summary>
        [ScriptIgnore, XmlIgnore, JsonIgnore]
        public JobState State { get; set; }

        /// <summary>
        /// The state of the job as a text
        /// </summary>
        public string StateText
        {
            // Exposes State by name, so clients see "Running" instead of a number.
            get
            {
                // Returns null if State holds a value that is not declared in JobState.
                return System.Enum.GetName(typeof(JobState), State);
            }
        }

        /// <summary>
        /// an error message if the job has failed while running
        /// </summary>
        public string Error { get; set; }

        /// <summary>
        /// Indicates whether the job has been completed with a failure
        /// </summary>
        public bool Failed { get; set; }

        /// <summary>
        /// Maintains the different steps of a job from idle to run can complete.
        /// </summary>
        public enum JobState
        {
            Idle, // initial state of a created job
            Running, // has been started and is still in progress
            /// <summary>
            /// Completed covers both success and failure; Failed and Error tell them apart.
            /// </summary>
            Completed //process of starting the job has either a success or failure
        }
    }
}
