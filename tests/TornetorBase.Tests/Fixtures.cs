using System;
using System.IO;
using System.Text;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Communication;

namespace TornetorBase.Tests
{
    /// <summary>Files the tests hand to the code: communication object definitions and channel files.</summary>
    internal static class Fixtures
    {
        public const string ParameterNs = "http://Zallevia.Common.Parameter";

        public static string NewDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), "TornetorBaseTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string Write(string dir, string name, string content)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, content, Encoding.UTF8);
            return path;
        }

        /// <summary>The CANopen object type of the drives' object lists.</summary>
        public static string CanOpenObjectType(string dir)
        {
            const string types = "Integer8,Integer16,Integer24,Integer32,Signed8,Signed16,Signed32,Unsigned8,Unsigned16,Unsigned32,VString";
            var items = new StringBuilder();
            int i = 0;
            foreach (string t in types.Split(',')) items.AppendFormat("<Item Text='{0}' Value='{1}'/>", t, i++);
            return Write(dir, "types.xml",
                "<ParameterDefList xmlns='" + ParameterNs + "'><ComplexType Name='ctCANOpenObject'>" +
                "<SimpleType Name='Index' Type='string' Value='0000'/><SimpleType Name='SubIndex' Type='string' Value='00'/>" +
                "<SimpleType Name='Type' Type='int' Value='Unsigned32'><Enum Flags='false'>" + items + "</Enum></SimpleType>" +
                "<SimpleType Name='Access' Type='int' Value='ReadWrite'><Enum Flags='false'><Item Text='ReadOnly' Value='0'/>" +
                "<Item Text='WriteOnly' Value='1'/><Item Text='ReadWrite' Value='2'/></Enum></SimpleType>" +
                "<SimpleType Name='Prefix' Type='string' Value=''/>" +
                "</ComplexType></ParameterDefList>");
        }

        /// <summary>A CANopen object definition: name, index, subindex, type, access.</summary>
        public static string CanOpenObject(string name, string index, string subIndex, string type, string access = "ReadWrite")
        {
            return "<TypeRef Name='" + name + "' Type='ctCANOpenObject'><ComplexData>" +
                   "<SimpleData Name='Index' Value='" + index + "'/><SimpleData Name='SubIndex' Value='" + subIndex + "'/>" +
                   "<SimpleData Name='Type' Value='" + type + "'/><SimpleData Name='Access' Value='" + access + "'/>" +
                   "</ComplexData></TypeRef>";
        }

        /// <summary>Communication objects loaded the way a drive plug-in loads them (FedpCommunicationObjects, part 131).</summary>
        public static FedpCommunicationObjects Objects(string dir, string typeFile, params string[] definitions)
        {
            string objects = Write(dir, "objects.xml", "<ParameterDefList xmlns='" + ParameterNs + "'>" + string.Concat(definitions) + "</ParameterDefList>");
            var result = new FedpCommunicationObjects();
            result.Load(objects, typeFile);
            return result;
        }

        /// <summary>A channel file with one method.</summary>
        public static CommunicationChannelFile ChannelFile(string dir, string methodAttributes, params string[] items)
        {
            string path = Write(dir, "channel.xml", "<CommunicationMethods><Method " + methodAttributes + ">" +
                                                    string.Concat(items) + "</Method></CommunicationMethods>");
            return CommunicationChannelFile.Load(path);
        }

        public static string Item(string type, string rule, string variable, string address = null, string argument0 = null)
        {
            return "<Item Type='" + type + "' Rule='" + rule + "'" + (variable != null ? " Variable='" + variable + "'" : "") +
                   (address != null ? " Address='" + address + "'" : "") + (argument0 != null ? " Argument0='" + argument0 + "'" : "") + "/>";
        }

        public static VariableCollection Variables(params Variable[] variables)
        {
            var globals = new VariableCollection();
            foreach (var v in variables) globals.Add(v);
            return globals;
        }
    }
}
