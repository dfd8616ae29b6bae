// A plain method of the XML channel file (see CommunicationChannelFile).
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>Kind of an item of a method.</summary>
    public enum InternalCommunicationItemType
    {
        /// <summary>No kind given: the item's rule runs once, nothing is sent.</summary>
        Undefined,

        /// <summary>A telegram: the rule builds the request, it is sent, the same rule decodes the answer.</summary>
        ast,

        /// <summary>A telegram the FEDP method may combine with the following items of the same rule.</summary>
        Ctc,

        /// <summary>A local step: the rule runs once and nothing is sent (stack rules, pauses).</summary>
        local
    }

    /// <summary>One item of a method: a rule applied to a variable and a communication object.</summary>
    public class InternalCommunicationItem
    {
        [XmlAttribute("Type"), DefaultValue(InternalCommunicationItemType.Undefined)]
        public InternalCommunicationItemType ItemType { get; set; }

        [XmlAttribute]
        public string Rule { get; set; }

        /// <summary>Expression over the global variables that gives or takes the value.</summary>
        [XmlAttribute]
        public string Variable { get; set; }

        /// <summary>Name of the communication object (address).</summary>
        [XmlAttribute]
        public string Address { get; set; }

        [XmlAttribute]
        public string Argument0 { get; set; }

        [XmlAttribute]
        public string Argument1 { get; set; }

        [XmlAttribute]
        public string Argument2 { get; set; }
    }

    /// <summary>
    /// Items run as a group: Count times (an expression over the global variables, once when omitted), each time only
    /// while Condition (an expression) holds. In the group's items "$" followed by the Index name stands for the number of
    /// the repetition (0, 1, ...), so one group walks the records of a table.
    /// </summary>
    public class InternalCommunicationSequence : InternalCommunicationItem
    {
        [XmlAttribute]
        public string Count { get; set; }

        [XmlAttribute]
        public string Index { get; set; }

        [XmlAttribute]
        public string Condition { get; set; }

        [XmlElement("Item", typeof(InternalCommunicationItem))]
        [XmlElement("Sequence", typeof(InternalCommunicationSequence))]
        public InternalCommunicationItem[] Items { get; set; }
    }

    /// <summary>A method of the channel file: its name, the class that runs it, the rule set and its items.</summary>
    public class InternalCommunicationMethod
    {
        [XmlAttribute]
        public string Id { get; set; }

        /// <summary>Name of the communication method class that runs this method (a class of this assembly).</summary>
        [XmlAttribute("Class")]
        public string MethodClass { get; set; }

        /// <summary>Full name of the rule set class.</summary>
        [XmlAttribute]
        public string RuleSet { get; set; }

        [XmlAttribute]
        public int ProgressCount { get; set; }

        /// <summary>End signs (character codes) of the telegrams; -1 keeps the method's default.</summary>
        [XmlAttribute, DefaultValue(-1)]
        public int SendEndSign { get; set; } = -1;

        [XmlAttribute, DefaultValue(-1)]
        public int RecvEndSign { get; set; } = -1;

        /// <summary>Timeouts in ms; 0 keeps the method's default.</summary>
        [XmlAttribute, DefaultValue(0)]
        public int SentTimeout { get; set; }

        [XmlAttribute, DefaultValue(0)]
        public int ReceivedTimeout { get; set; }

        [XmlAttribute, DefaultValue(0)]
        public int StreamReceiveTimeout { get; set; }

        [XmlIgnore]
        public bool ProgressCountSpecified { get; set; }

        [XmlElement("Item", typeof(InternalCommunicationItem))]
        [XmlElement("Sequence", typeof(InternalCommunicationSequence))]
        public InternalCommunicationItem[] Items1 { get; set; }
    }
}
