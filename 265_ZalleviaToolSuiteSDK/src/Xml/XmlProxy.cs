/*
 * Defines the XML shapes of a job list and of a single job. Each proxy copies a Job's values in
 * its constructor for writing and builds a new Job from them after reading. The list proxy hands
 * each element to a job proxy.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.SDK.Xml
{
    [XmlType("JobList")]
    public class JobListProxy : XmlProxyBase<IEnumerable<Job>>
    {
        public JobListProxy()
        {
        }

        public JobListProxy(IEnumerable<Job> jobList)
        {
            // Each job is wrapped at once and stored in an array, so the proxy holds its own
            // snapshot of the sequence.
            Jobs = jobList.Select(job => new JobProxy(job)).ToArray();
        }

        protected override IEnumerable<Job> InnerCreateObject()
        {
            // The result is lazy, so every enumeration builds fresh Job instances from the
            // proxies.
            return Jobs.Select(jobProxy => jobProxy.CreateObject());
        }

        /// <summary>
        /// With no wrapper element, each proxy is written as a repeated Job child of JobList.
        /// </summary>
        [XmlElement("Job")]
        public JobProxy[] Jobs { get; set; }
    }

    [XmlType("Job")]
    public class JobProxy : XmlProxyBase<Job>
    {
        /// <summary>
        /// A null array is written as an element marked with xsi:nil rather than being omitted.
        /// </summary>
        [XmlArray(IsNullable = true)]
        public string[] EventParams { get; set; } = new string[0];

        [XmlArray("ActionParams", IsNullable=true)]
        public string[] ActionParams { get; set; } = new string[0];

        public JobProxy()
        {
        }

        public JobProxy(Job job)
        {
            Id = job.Id;
            State = job.State;
            SourceId = job.SourceId;
            SourceEvent = job.SourceEvent;
            // ToArray copies the parameters, so the proxy and the job never share an array; null
            // stays null.
            EventParams = job.EventParams?.ToArray();
            TargetId = job.TargetId;
            TargetAction = job.TargetAction;
            ActionParams = job.ActionParams?.ToArray();
        }

        protected override Job InnerCreateObject()
        {
            return new Job(Id)
            {
                State = State,
                SourceId = SourceId,
                SourceEvent = SourceEvent,
                EventParams = EventParams?.ToArray(),
                TargetId = TargetId,
                TargetAction = TargetAction,
                ActionParams = ActionParams?.ToArray()
            };
        }

        [XmlAttribute("Id")]
        public Guid Id { get; set; }

        [XmlAttribute("State")]
        public JobState State { get; set; }

        [XmlAttribute("SourceId")]
        public Guid SourceId { get; set; }

        [XmlAttribute("SourceEvent")]
        public string SourceEvent { get; set; }

        [XmlAttribute("TargetId")]
        public Guid TargetId { get; set; }

        [XmlAttribute("TargetAction")]
        public string TargetAction { get; set; }
    }
}
