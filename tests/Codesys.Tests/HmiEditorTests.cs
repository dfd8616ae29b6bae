using System;
using System.IO;
using System.Linq;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.StandIn;
using _3S.CoDeSys.POUObject;
using _3S.CoDeSys.VarDeclObject;
using Xunit;
using Zallevia.DeviceEditorHMI.DeviceEditor;

namespace Codesys.Tests
{
    [Collection("IDE")]
    public class HmiEditorTests
    {
        private readonly Ide ide;

        public HmiEditorTests(Ide ide)
        {
            this.ide = ide;
        }

        [Fact]
        public void TheControllersSymbolsBecomeTheHmiTagsDataModelAndDictionary()
        {
            IProject project = WizardTests.RunWizard(ide, new Zallevia.CECC.ProjectWizard(), "CECC-LK");
            // the HMI files go beside the project, in <project>_VISU (folder names as the editor writes them)
            string visu = Path.GetDirectoryName(project.Path) + "\\" + Path.GetFileNameWithoutExtension(project.Path) + "_VISU\\";
            ide.Run(() =>
            {
                IMetaObject device = Ide.Child(project.Handle, Guid.Empty, "Device");
                Guid application = project.ActiveApplication;
                var program = (IPOUObject)Ide.Child(project.Handle, application, "PLC_PRG").Object;
                ((ITextVarDeclObject)program.Interface).TextDocument.Text =
                    "PROGRAM PLC_PRG\r\nVAR\r\n  counter : INT;\r\n  speed : REAL;\r\n  motor : ST_Motor;\r\nEND_VAR";
                var type = new TextVarDeclObject();
                type.TextDocument.Text = "TYPE ST_Motor :\r\nSTRUCT\r\n  on : BOOL;\r\n  rpm : DINT;\r\nEND_STRUCT\r\nEND_TYPE";
                Host.ObjectManager.AddObject(project.Handle, application, Guid.NewGuid(), type, "ST_Motor", -1);
                Assert.True(Host.LanguageModel.GenerateCode(application, false, true));

                var editor = new Main_VM();
                Assert.Equal(new[] { "Device (CECC-LK)" }, editor.CodesysPLCs.Select(p => p.NodeName));
                // without a symbol configuration the controller has no symbols to export
                Assert.False(File.Exists(visu + "Device (CECC-LK).xml"));
                Zallevia.DeviceEditorHMI.DeviceEditor.Tools.AddSymbolConfig(device.ObjectGuid);
                editor.CreateSymbolsCommand.Execute(null);
                // an alias address edited into no address: adding the next alias still works
                CodesysPLC_VM plc = editor.CodesysPLCs.Single();
                plc.AddDeviceCommand.Execute(null);
                plc.AliasList.Last().IPAddress = "192.168.2";
                int aliases = plc.AliasList.Count;
                plc.AddDeviceCommand.Execute(null);
                Assert.Equal(aliases + 1, plc.AliasList.Count);
            });
            Assert.Contains("<hasDataModel>true</hasDataModel>", File.ReadAllText(visu + "Device (CECC-LK).xml"));
            string dataModel = File.ReadAllText(visu + "Device (CECC-LK)_dataModel.xml");
            foreach (string tag in new[] { "Application/PLC_PRG/counter?short", "Application/PLC_PRG/speed?float", "Application/PLC_PRG/motor/on?boolean", "Application/PLC_PRG/motor/rpm?int" })
                Assert.Contains(tag, dataModel);
            Assert.Contains("typeName=\"ST_Motor\" type=\"struct\"", dataModel);
            Assert.Contains("CDS3", File.ReadAllText(visu + "Dictionary.xml"));
            Assert.Contains("Device", File.ReadAllText(visu + "Configuration.xml"));
        }

        [Fact]
        public void AWideStringWithALengthIsExportedAsUcs2Text()
        {
            var dataType = Zallevia.DeviceEditorHMI.DeviceEditor.Tools.GetDSDataType("Application/PLC_PRG", null, new Variable { Name = "text", Type = "WSTRING(20)" });
            Assert.Equal("WSTRING", dataType.TypeName);
            Assert.Equal("UCS-2LE", dataType.Encoding);
        }

        private class Variable : _3S.CoDeSys.SymbolConfigObject.ISymbolConfigVariable2
        {
            public string Name { get; set; }
            public string Type { get; set; }
            public string FullQualifiedBaseType => "";
        }
    }
}
