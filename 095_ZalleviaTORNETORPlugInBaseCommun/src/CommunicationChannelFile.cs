// The methods of a drive are configured in its XML channel file (the CMMX rule set's and the generic methods' job).
// This reads the file and creates the method objects the way the comm managers' MethodList holds them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>
    /// The channel file: &lt;CommunicationMethods&gt;&lt;Method Id=".." Class="GenericPARCommunicationMethod"
    /// RuleSet="full name of the rule set" [SendEndSign, RecvEndSign (character codes), timeouts]&gt;&lt;Item Type="ast"
    /// Rule=".." Variable=".." Address=".." /&gt;...&lt;/Method&gt;...&lt;/CommunicationMethods&gt;. Items may be grouped:
    /// &lt;Sequence Count=".." Index="r" Condition=".."&gt;&lt;Item .. /&gt;...&lt;/Sequence&gt; (InternalCommunicationSequence).
    /// </summary>
    [XmlRoot("CommunicationMethods")]
    public class CommunicationChannelFile
    {
        [XmlElement("Method")]
        public InternalCommunicationMethod[] Methods { get; set; }

        public static CommunicationChannelFile Load(string fileName)
        {
            using (var stream = File.OpenRead(fileName))
            {
                var file = (CommunicationChannelFile)new XmlSerializer(typeof(CommunicationChannelFile)).Deserialize(stream);
                foreach (var method in file.Methods ?? new InternalCommunicationMethod[0])
                {
                    method.ProgressCountSpecified = method.ProgressCount > 0;
                }
                return file;
            }
        }

        /// <summary>Creates all methods of the file, by Id.</summary>
        public IDictionary<string, CommunicationMethod> CreateMethods(VariableCollection globals, ICommunicationObjects addresses,
                                                                     CalculatorFactory calcFactory)
        {
            var methods = new Dictionary<string, CommunicationMethod>();
            foreach (var method in Methods ?? new InternalCommunicationMethod[0])
            {
                methods.Add(method.Id, CreateMethod(method, globals, addresses, calcFactory));
            }
            return methods;
        }

        /// <summary>Creates the method object of the class the method names, with its rule set, end signs and timeouts.</summary>
        public static GenericCommunicationMethod CreateMethod(InternalCommunicationMethod method, VariableCollection globals,
                                                              ICommunicationObjects addresses, CalculatorFactory calcFactory)
        {
            Assembly assembly = typeof(CommunicationChannelFile).Assembly;
            string className = string.IsNullOrEmpty(method.MethodClass) ? typeof(GenericCommunicationMethod).Name : method.MethodClass;
            Type methodType = assembly.GetTypes().FirstOrDefault(t => (t.Name == className || t.FullName == className) &&
                                                                      typeof(GenericCommunicationMethod).IsAssignableFrom(t));
            if (methodType == null)
            {
                throw new OpenCommException("Method " + method.Id + ": unknown method class " + className,
                                            DriverErrorClassification.ConfigurationOrSpecificationError);
            }
            Type ruleSet = assembly.GetType(method.RuleSet ?? string.Empty) ?? Type.GetType(method.RuleSet ?? string.Empty);
            if (ruleSet == null || !typeof(RuleSet).IsAssignableFrom(ruleSet))
            {
                throw new OpenCommException("Method " + method.Id + ": unknown rule set " + method.RuleSet,
                                            DriverErrorClassification.ConfigurationOrSpecificationError);
            }
            var created = (GenericCommunicationMethod)Activator.CreateInstance(methodType, method, ruleSet, globals, addresses, calcFactory);
            if (method.SendEndSign >= 0) created.SendEndSign = (char)method.SendEndSign;
            if (method.RecvEndSign >= 0) created.RecvEndSign = (char)method.RecvEndSign;
            if (method.SentTimeout > 0) created.SentTimeout = method.SentTimeout;
            if (method.ReceivedTimeout > 0) created.ReceivedTimeout = method.ReceivedTimeout;
            if (method.StreamReceiveTimeout > 0) created.StreamReceiveTimeout = method.StreamReceiveTimeout;
            return created;
        }
    }
}
