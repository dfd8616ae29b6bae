using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zallevia.Tool.CmmtAs.CommonLib.FormulaKnowledge;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using CommonLib = Zallevia.Tool.CmmtAs.CommonLib;

namespace CmmtAs.Tests
{
    /// <summary>
    /// 048 and 051: the CMMT-AS constants name parameters, methods, diagnosis entries, enums, physical quantities and the
    /// device files; 048's homing knowledge tells the homing methods apart.
    /// </summary>
    public class CommonLibTests
    {
        [Fact]
        public void TheHomingKnowledgeTellsDirectionAndBlockOfAHomingMethod()
        {
            var blockNegative = Enumerations.MMHomingMethod.MM_HOMINGMETHOD_MINUS_17;
            Assert.True(CommonFormulaKnowledge.IsHomingBlocked(blockNegative));
            Assert.True(CommonFormulaKnowledge.IsHomingPositiveToBlock(blockNegative));
            Assert.False(CommonFormulaKnowledge.IsHomingNegativeToBlock(blockNegative));
            Assert.True(CommonFormulaKnowledge.IsHomingDirectionPositive(blockNegative));

            var switchNegative = Enumerations.MMHomingMethod.MM_HOMINGMETHOD_18;
            Assert.False(CommonFormulaKnowledge.IsHomingBlocked(switchNegative));
            Assert.True(CommonFormulaKnowledge.IsHomingNegativeToBlock(switchNegative));
            Assert.True(CommonFormulaKnowledge.IsHomingDirectionPositive(Enumerations.MMHomingMethod.MM_HOMINGMETHOD_33));

            // no entry is no homing; an entry of another enum is refused
            Assert.False(CommonFormulaKnowledge.IsHomingBlocked(null));
            Assert.Throws<NotImplementedException>(() => CommonFormulaKnowledge.IsHomingBlocked(Enumerations.UserUnit.USER_UNIT_METER_PS_PS2_PS3));
        }

        [Fact]
        public void TheCommonLibNamesAddressesOfParametersMethodsDiagnosisAndInternalValues()
        {
            Assert.Equal("P1.1150.0.0", CommonLib.ParameterAddresses.P1_1150_0_0.ToString());
            Assert.Equal(ParameterAddresses.P1_1150_0_0, CommonLib.ParameterAddresses.P1_1150_0_0);
            Assert.Equal(CommonLib.MethodAddresses.M0_9010_0_AddressString, CommonLib.MethodAddresses.M0_9010_0.ToString());
            Assert.StartsWith("D0.", CommonLib.DiagnosisAddresses.D0_302186731_0_AddressString);
            Assert.Equal(CommonLib.InternalParameterAddresses.I18_AddressString, CommonLib.InternalParameterAddresses.I18.ToString());
            Assert.Equal(18u, CommonLib.InternalParameterAddresses.I18.Id);
            Assert.Equal(1047u, CommonLib.Enumerations.UserUnit.Definition.Id);
        }

        [Fact]
        public void TheDeviceDescriptionConstantsNameEnumsQuantitiesAndDeviceFiles()
        {
            // enum entries keep their device values and their definition
            Assert.Equal(1024, Enumerations.DiagnosisLevel.DIAGNOSIS_LEVEL_STOP_CATEGORY_1a.Index);
            Assert.Same(Enumerations.DiagnosisLevel.Definition, Enumerations.DiagnosisLevel.DIAGNOSIS_LEVEL_WARNING.Parent);
            Assert.Equal(1024u, Enumerations.DiagnosisLevel.Definition.Id);
            Assert.Equal(new[] { 0, 2, 4, 6 }, Enumerations.DiagnosisMessageState.Definition.EnumPossibilities.Select(e => e.Index));

            // physical quantities with their symbols
            Assert.Equal("Position", PhysicalQuantities.Position.Definition.Name);
            Assert.Equal("v", PhysicalQuantities.Speed.Definition.Symbol);

            // parameter addresses carry the device's data type
            Assert.Equal("FLOAT32", ParameterAddresses.P1_224_0_0.TypeName);
            Assert.Equal(new ParameterAddress("UINT16", 0, 5501, 0, 2), ParameterAddresses.P0_5501_0_2);

            // the device files: one per device, its variant in the name
            var files = FileMetaInfos.FileMetaInfoItems.ToList();
            Assert.Equal(files.Count, files.Select(f => f.FileName).Distinct().Count());
            var file = files.Single(f => f.FileName == CmmtAsDescription.FileName);
            Assert.Equal(new[] { "CMMT-AS-PN-S1" }, file.InterpreterSupportedDeviceNames);
            Assert.All(files, f => Assert.EndsWith(f.InterpreterSupportedDeviceNames.Single().Substring("CMMT-AS".Length) + ".xml", f.FileName));
        }

        [Fact]
        public void TheDeviceDescriptionArchiveIsReadFromTheFileBesideTheAssembly()
        {
            CmmtAsDescription.WriteArchive();
            var file = Description.DeviceDescriptionFile;
            Assert.Equal("DeviceEngP.7z", file.Key);
            var entries = new Zallevia.Tool.Sdk.ZipContainerHandler.ZipContainerHandler().Uncompress(file.Value);
            Assert.Equal(CmmtAsDescription.XmlBytes(), entries[CmmtAsDescription.FileName]);
        }
    }
}
