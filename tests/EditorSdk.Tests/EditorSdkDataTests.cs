using System.Collections;
using System.IO;
using System.Text;
using Xunit;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace EditorSdk.Tests
{
    public class EditorSdkDataTests
    {
        const string Ns = "http://Zallevia.Common.Parameter";

        static ParaManager Manager()
        {
            string dir = Path.Combine(Path.GetTempPath(), "EditorSdkTests");
            Directory.CreateDirectory(dir);
            string defs = Path.Combine(dir, "sdkdefs.xml");
            File.WriteAllText(defs,
                "<ParameterDefList xmlns='" + Ns + "'>" +
                "<SimpleType Name='Speed' Type='int' Value='10'><Validator Expression='{this} &lt;= {Limits.Max}' Message='too fast'/></SimpleType>" +
                "<SimpleType Name='Time' Type='double' Value='0'><Formula Expression='{Distance} / ToDouble({Speed})'/></SimpleType>" +
                "<SimpleType Name='Distance' Type='double' Value='100' Undo='true'/>" +
                "<ComplexType Name='Limits'><SimpleType Name='Max' Type='int' Value='50'/></ComplexType>" +
                "</ParameterDefList>", Encoding.UTF8);
            return new ParaManager(defs);
        }

        [Fact]
        public void VariablesCalculateAndValidate()
        {
            ParaManager pm = Manager();
            VariableCollection vars = pm.Variables;
            Assert.Equal(10.0, vars["Time"].Value.DoubleValue, 6);

            vars["Speed"].Value = (Variant)20;
            Assert.Equal(5.0, vars["Time"].Value.DoubleValue, 6);
            Assert.True(vars["Speed"].Valid);

            vars["Speed"].Value = (Variant)60;
            Assert.False(vars["Speed"].Valid);
            Assert.Equal("too fast", vars["Speed"].ValidationErrorMsg);

            vars["Limits.Max"].Value = (Variant)100;
            Assert.True(vars["Speed"].Valid);
        }

        [Fact]
        public void ChangesCanBeUndoneAndRedone()
        {
            ParaManager pm = Manager();
            Zallevia.Common.UndoSupport.UndoRedoManager undo = new Zallevia.Common.UndoSupport.UndoRedoManager();
            pm.Variables.UndoManager = undo;
            pm.Variables["Distance"].Value = (Variant)50.0;
            pm.Variables["Speed"].Value = (Variant)20;   // not undoable (no Undo in its definition)
            Assert.True(undo.CanUndo());
            undo.Undo();
            Assert.Equal(100.0, pm.Variables["Distance"].Value.DoubleValue, 6);
            Assert.Equal(5.0, pm.Variables["Time"].Value.DoubleValue, 6);
            undo.Redo();
            Assert.Equal(50.0, pm.Variables["Distance"].Value.DoubleValue, 6);
            Assert.False(undo.CanRedo());
            Assert.Throws<Zallevia.Common.UndoSupport.UndoRedoManagerException>(() => undo.Redo());
        }

        [Fact]
        public void VariantsCompareCalculateAndFormat()
        {
            Assert.False(((Variant)true).Equals((Variant)1));
            Assert.Equal(1, ((Variant)5).CompareTo(null));
            // a zero divisor leaves the value as it is, a decimal zero too
            Assert.Equal(7, ((Variant)7).Mod((Variant)0m).IntValue);
            Assert.Equal(7.5, ((Variant)7.5).Mod((Variant)0m).DoubleValue, 6);
            Assert.Equal(7u, ((Variant)7u).Mod((Variant)0m).UIntValue);
            Assert.Equal(0x13UL, ((Variant)0x10UL).Or((Variant)3u).ULongValue);

            VariantFormat format = new VariantFormat();
            format.DateTime = true;
            format.DateTimeFormat = "dd.MM.yyyy";
            Assert.EndsWith("Tdd.MM.yyyy", format.FormatString);
        }

        [Fact]
        public void ATableOfASimpleVariableGivesItsCell()
        {
            SimpleVar a = new SimpleVar(typeof(int), "a");
            VarDataTable table = new VarDataTable(a);
            Assert.Same(a, table.GetVariable(table.Rows[0], "a"));
        }

        [Fact]
        public void DataRoundTripsThroughXml()
        {
            ParaManager pm = Manager();
            pm.Variables["Distance"].Value = (Variant)42.5;
            pm.Variables["Limits.Max"].Value = (Variant)70;
            MemoryStream saved = new MemoryStream();
            pm.SaveData(saved);

            ParaManager other = Manager();
            other.LoadData(new MemoryStream(saved.ToArray()), Zallevia.Common.Xml.Uri.Empty);
            Assert.Equal(42.5, other.Variables["Distance"].Value.DoubleValue, 6);
            Assert.Equal(70, other.Variables["Limits.Max"].Value.IntValue);
            Assert.Equal(4.25, other.Variables["Time"].Value.DoubleValue, 6);

            // malformed data throws, and later changes are still announced
            Assert.ThrowsAny<System.Exception>(() => other.LoadData(Encoding.UTF8.GetBytes("<ParameterDataList")));
            int changes = 0;
            other.Variables["Distance"].ValueChanged += delegate { changes++; };
            other.Variables["Distance"].Value = (Variant)20.0;
            Assert.Equal(1, changes);
        }

        [Fact]
        public void FormulaSyntaxAndErrors()
        {
            VariableCollection vars = new VariableCollection();
            vars.Add(new SimpleVar(typeof(int), "a"));
            vars["a"].Value = (Variant)6;
            Assert.Equal(16, new Formula("2 + 3 * {a} - (4 >> 1) - 0x2 * 0b1", vars).Value.IntValue);
            Assert.True(new Formula("Max({a}, 2) == 6 & !(a < 0)", vars).Value.BoolValue);
            Assert.Equal("x6", new Formula("\"x\" + ToString(a)", vars).Value.StringValue);
            Assert.Throws<VarException>(() => new Formula("{missing} + 1", vars));
            Assert.Throws<VarException>(() => new Formula("1 +", vars));
            Formula lenient = new Formula();
            lenient.SuppressResolveException = true;
            lenient.GlobalVariables = vars;
            lenient.Expression = "{missing}";
            Assert.NotNull(lenient.ResolvingError);
        }

        [Fact]
        public void CommandsReachRegisteredHandlers()
        {
            EditorServiceProvider sp = new EditorServiceProvider();
            ArrayList got = new ArrayList();
            CommandEventHandler handler = (cmd, e) => got.Add(cmd);
            sp.RegCommandHandler(new[] { "Open", "Save" }, handler);
            sp.SendCommand("Save", new CommandEventArgs(null));
            sp.UnregCommandHandler("Save", handler);
            sp.SendCommand("Save", new CommandEventArgs(null));
            sp.SendCommand("Open", new CommandEventArgs(null));

            // a menu entry and a button send their command through the provider
            Zallevia.EditorSDK.Forms.MenuCommand menu = new Zallevia.EditorSDK.Forms.MenuCommand("Open");
            menu.Command = "Open";
            menu.ServiceProvider = sp;
            menu.PerformClick();
            Zallevia.EditorSDK.Forms.Button button = new Zallevia.EditorSDK.Forms.Button();
            button.Command = "Open";
            button.ServiceProvider = sp;
            button.PerformClick();
            Assert.Equal(new object[] { "Save", "Open", "Open", "Open" }, got.ToArray());
        }
    }
}
