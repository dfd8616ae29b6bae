using System.Collections;
using System.IO;
using System.Text;
using Xunit;
using Zallevia.Common.Parameter;

namespace EditorSdk.Tests
{
    public class CommonParameterTests
    {
        const string Ns = "http://Zallevia.Common.Parameter";

        static string Temp(string name, string content)
        {
            string dir = Path.Combine(Path.GetTempPath(), "EditorSdkTests");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, content, Encoding.UTF8);
            return path;
        }

        static string Defs()
        {
            Temp("types.xml", "<Types xmlns='" + Ns + "'><SimpleType Name='Speed' Type='int' Value='5'/></Types>");
            return Temp("defs.xml",
                "<ParameterDefList xmlns='" + Ns + "' xmlns:xi='http://www.w3.org/2001/XInclude'>" +
                "<SimpleType Name='Mode' Type='int' Value='0'><Enum Flags='false'><Item Text='Off' Value='0'/><Item Text='On' Value='1'/></Enum></SimpleType>" +
                "<ComplexType Name='Axis'><SimpleType Name='Pos' Type='double' Value='1.5'/><SimpleType Name='Name' Type='string'/></ComplexType>" +
                "<xi:include href='types.xml'/>" +
                "</ParameterDefList>");
        }

        [Fact]
        public void LoadDefinitionsWithIncludeThenLoadAndSaveData()
        {
            ParaList list = new ParaList(Defs());
            Assert.Equal(2, list.Count);
            Assert.Equal("0", list["Mode"].Value);
            Assert.Equal("1.5", list["Axis.Pos"].Value);
            Assert.True(((SimplePara)list["Mode"]).IsEnum);
            Assert.NotNull(list.Types.TryGetPara("Speed"));

            string data = Temp("data.xml",
                "<ParameterDataList xmlns='" + Ns + "'><SimpleData Name='Mode' Value='1'/>" +
                "<ComplexData Name='Axis'><SimpleData Name='Pos' Value='7.25'/></ComplexData></ParameterDataList>");
            list.LoadData(data);
            Assert.Equal("1", list["Mode"].Value);
            Assert.Equal("7.25", list["Axis.Pos"].Value);

            byte[] saved;
            list.SaveData(out saved);
            ParaList copy = new ParaList(Defs());
            copy.LoadData(saved);
            Assert.Equal("7.25", copy["Axis.Pos"].Value);
            Assert.Equal("1", copy["Mode"].Value);
        }

        [Fact]
        public void DataErrorsAreCollectedOrThrown()
        {
            ParaList list = new ParaList(Defs());
            string data = Temp("unknown.xml", "<ParameterDataList xmlns='" + Ns + "'><SimpleData Name='Nope' Value='1'/></ParameterDataList>");
            ArrayList errors = new ArrayList();
            list.LoadData(data, errors);
            Assert.Single(errors);
            Assert.Contains("Nope", errors[0].ToString());
            Assert.Throws<ParaException>(() => list.LoadData(data));

            // schema violation: unknown attribute value for Access
            string bad = Temp("bad.xml", "<ParameterDefList xmlns='" + Ns + "'><SimpleType Name='X' Type='int' Access='rwx'/></ParameterDefList>");
            Assert.Throws<ParaException>(() => new ParaList(bad));
            Assert.Throws<ParaException>(() => list["Missing"].ToString());
        }

        [Fact]
        public void ChildrenKeepOneParentThroughAddAndMerge()
        {
            ComplexPara axis = new ComplexPara("Axis");
            SimplePara pos = new SimplePara("Pos", "int");
            axis.Add(pos);
            ComplexPara other = new ComplexPara("Other");
            Assert.Throws<ParaException>(() => other.Add(pos));
            Assert.False(other.Contains("Pos"));
            Assert.Same(axis, pos.Parent);

            ComplexPara update = new ComplexPara("Axis");
            SimplePara newPos = new SimplePara("Pos", "int");
            newPos.Value = "7";
            update.Add(newPos);
            axis.Merge(update);
            Para merged = axis.TryGetPara("Pos");
            Assert.Equal("7", merged.Value);
            Assert.Same(axis, merged.Parent);
            Assert.Equal("Axis.Pos", merged.FullName);
            Assert.Null(pos.Parent);
        }

        [Fact]
        public void FlagEnumsNameTheSetBits()
        {
            ParaEnum flags = new ParaEnum(true);
            flags.Add("A", 0);
            flags.Add("C", 2);
            Assert.Equal("A, C", flags.GetText(5));
            Assert.Null(flags.GetText(2));
            Assert.Equal(5, flags.GetValue("A, C"));
            Assert.True(flags.Contains("C, A"));

            ParaEnum plain = new ParaEnum(false);
            plain.Add("Off", 0);
            plain.Add("On", 1);
            Assert.Equal("On", plain.GetText(1));
            Assert.False(plain.Contains(2));
            Assert.Throws<ParaException>(() => plain.Add("Again", 1));
        }
    }
}
