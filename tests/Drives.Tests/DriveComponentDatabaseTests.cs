using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Xunit;
using Zallevia.Drives.Configuration.Contract;
using Zallevia.Drives.Configuration.Domain;
using Zallevia.Tool.Drives.LogicBase.DriveComponents;

namespace Drives.Tests
{
    /// <summary>
    /// 015: the drive-component records and their JSON form, read from the database that ships with 015 (Drives-Model)
    /// by the drive-component service of the logic base (066), as the drive configurator finds its components.
    /// </summary>
    public class DriveComponentDatabaseTests
    {
        private static DriveComponentService Service
        {
            get
            {
                DriveComponentService.Initialise("Drives");
                return DriveComponentService.Current;
            }
        }

        [Fact]
        public void TheServiceReadsTheComponentsFromTheShippedDatabase()
        {
            var service = Service;

            Assert.True(File.Exists(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Drives-Model", "ServoDrivesCache.json")));
            Assert.Equal(new System.Version(1, 0, 0), service.DatabaseInfo.Version);
            Assert.False(service.DatabaseInfo.TestDatabase);
            Assert.Equal(new[] { "CMMT-AS-C2-3A-PN-S1", "CMMT-AS-C4-3A-EC-S1" }, service.GetAllControllers().Select(c => c.IdentCode));
            Assert.Equal("8117222", service.FindControllerPartNumber("CMMT-AS-C4-3A-EC-S1"));

            var motor = service.FindById<IMotor>("EMMT-AS-80-M-LS-RM");
            Assert.Equal("5242212", motor.PartNumber);
            Assert.Same(motor, service.FindById<IMotor>("202"));

            // An axis type code holds its stroke as "%%": the code with the stroke finds it by its part number.
            var axis = service.FindById<IAxis>("ELGC-TB-KF-60-500", "8062903");
            Assert.Equal(301, axis.Id);
            Assert.Equal("ELGC-TB-KF-60-500", axis.IdentCode);
        }

        [Fact]
        public void TheServiceProposesGearsAndMountingKitsFromTheCompatibilityTrees()
        {
            var service = Service;
            var motor = service.FindById<IMotor>("201");
            var motorWithGear = service.FindById<IMotor>("202");
            var axis = service.FindById<IAxis>("301");
            var noGear = service.FindById<IGear>("6");
            var gear = service.FindById<IGear>("EMGA-60-P-G3-SAS-55");

            Assert.Equal(new[] { 402 }, service.GetSuitableGearIdsAsync(motorWithGear).Result);
            Assert.Equal("EAMM-A-L38-60A", service.GetSuitableMountingKitAsync(motor, axis, noGear).Result.IdentCode);
            Assert.Equal(new[] { 501 }, service.GetCompatibleMountingKitIds(motorWithGear, service.FindById<IAxis>("302"), gear));
            Assert.Equal(new[] { 502 }, service.GetCompatibleMountingKitIds(motorWithGear, service.FindById<IAxis>("302"), noGear));
            // a motor on the black list gets no proposal
            Assert.Null(service.GetCompatibleMountingKitIds(service.FindById<IMotor>("203"), axis, noGear));
        }

        [Fact]
        public void RecordsKeepTheirValuesThroughJsonAndComputeTheirCurrents()
        {
            var settings = new JsonSerializerSettings { Converters = { new CharacteristicConverter(), new MaximumCurrentCharacteristicConverter(), new ClutchConverter() } };
            var controller = (Controller)Service.FindById<IController>("101");

            var copy = JsonConvert.DeserializeObject<Controller>(JsonConvert.SerializeObject(controller, settings), settings);
            Assert.Equal(controller.PartNumber, copy.PartNumber);
            Assert.Equal(controller.RatedCurrentCharacteristic.Formula, copy.RatedCurrentCharacteristic.Formula);

            copy.CalculateRatedCurrent(16);
            copy.CalculateMaximumCurrent(16, 2.0);
            Assert.Equal(1.6, copy.RatedCurrent.Value, 6);
            Assert.Equal(5.2, copy.MaximumCurrent.Value, 6);
            copy.ResetCurrentsToDefaults();
            Assert.Equal(2.0, copy.RatedCurrent);

            var kit = JsonConvert.DeserializeObject<MountingKit>(JsonConvert.SerializeObject(Service.FindById<IMountingKit>("502")), settings);
            Assert.Equal("EAMC-42-50-14-19", kit.Clutch.Name);
            Assert.False(kit.IsParallelMounted);
        }
    }
}
