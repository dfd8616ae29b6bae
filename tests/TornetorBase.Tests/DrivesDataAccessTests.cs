using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using Zallevia.TORNETOR.PlugInBase.Drives.DataAccess;

#pragma warning disable 618 // the part is marked obsolete; its jobs are still there

namespace TornetorBase.Tests
{
    /// <summary>The old drives data access (257) over its database tables and the native stand-ins (DADLL16, optimiser).</summary>
    public class DrivesDataAccessTests
    {
        private readonly string database = Fixtures.NewDirectory();

        public DrivesDataAccessTests()
        {
            // the shipped tables (schema), filled with the rows of this test
            foreach (string table in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database"), "*.csv"))
                File.Copy(table, Path.Combine(database, Path.GetFileName(table)));
            Row("motdat", new Dictionary<string, object>
            {
                { "MOT_NAME", "SERVO-1" }, { "NUMMER", 17 }, { "MOT_TYP", 2 }, { "POL_PAAR", 3 }, { "INDUKTION", 0.005 }, { "WIDERSTAND", 2.0 },
                { "NENNSTROM", 2.5 }, { "DREH_MAX", 6000 }, { "SPITZ_MOM", 0.5 }, { "TRAEG_ROTO", 1.5 }, { "K_EMK", 0.05 }, { "DREHM_KONS", 0.1 },
                { "STROM_MAX", 7.5 }, { "P_CUR", 1.2 }, { "T_CUR", 0.9 }, { "T_MES", 0.25 }, { "MRO", 0.01 }, { "MRN", 0.001 }
            });
            Row("control", new Dictionary<string, object>
            {
                { "CONT_NAME", "CTRL-1" }, { "NUMMER", 4 }, { "I_MAX", 10 }, { "I_NENN", 5 }, { "R_INTERN", 0.5 }, { "TS_I", 62.5 }, { "TS_V", 125 },
                { "TS_S", 250 }, { "KV_MIN", 0 }, { "KV_MAX", 100 }, { "KV_N", 0.5 }, { "TNV_MIN", 0 }, { "TNV_MAX", 100 }, { "TNV_N", 0.5 },
                { "TV_STROM", 62.5 }, { "K_STROM", 1 }, { "K_DREH", 1 }, { "K_LAGE", 1 }, { "ZKS", 48 }, { "WIRK_ZKS", 0.9 }
            });
            Row("zyl_elk", new Dictionary<string, object> { { "ZYL_NR", 5 }, { "MOT_NR", 17 }, { "KUPP_NR", 3 } });
            Row("zyl_elk", new Dictionary<string, object> { { "ZYL_NR", 5 }, { "MOT_NR", 17 }, { "KUPP_NR", 15 } });
            Row("kupdat", new Dictionary<string, object> { { "NUMMER", 3 }, { "KUPP_TRAEG", 20 }, { "KUPP_C", 1500 } });
            Row("kupdat", new Dictionary<string, object> { { "NUMMER", 15 }, { "KUPP_TRAEG", 40 }, { "KUPP_C", 2500 } });
        }

        private void Row(string table, IDictionary<string, object> values)
        {
            string file = Path.Combine(database, table + ".csv");
            string[] header = File.ReadAllLines(file)[0].Split(';');
            File.AppendAllText(file, string.Join(";", header.Select(h => Convert.ToString(values[h], System.Globalization.CultureInfo.InvariantCulture))) + "\n");
        }

        [Fact]
        public void MotorControllerAndClutchComeFromTheDatabase()
        {
            using (var access = new DataAccessManager(database))
            {
                access.OpenDatabase();
                MotorData motor = access.QueryMotor("SERVO-1", 48, 0.9);
                Assert.Equal(17, motor.MotorNumber);
                Assert.Equal(5.0, motor.StatorInductance, 6); // H to mH
                Assert.Equal(0.5 * 0.9 * 48 * 60 * Math.Sqrt(2) * 1.5 / (2 * Math.PI * 0.1), motor.MaximumVelocity, 6);

                double c = 0, j = 0;
                access.GetKuppData(5, 17, false, ref c, ref j);
                Assert.Equal(1500, c);
                Assert.Equal(20e-6, j, 12);
                access.GetKuppData(5, 17, true, ref c, ref j);
                Assert.Equal(2500, c);

                Assert.Throws<DataAccessException>(() => access.QueryMotor("NO-SUCH-MOTOR", 48, 0.9));
            }
        }

        [Fact]
        public void WithoutALoadVoltageTheMotorSpeedComesFromTheDatabase()
        {
            Row("motdat", new Dictionary<string, object>
            {
                { "MOT_NAME", "DC-1" }, { "NUMMER", 18 }, { "MOT_TYP", 1 }, { "POL_PAAR", 1 }, { "INDUKTION", 0.002 }, { "WIDERSTAND", 1.0 },
                { "NENNSTROM", 3.0 }, { "DREH_MAX", 4000 }, { "SPITZ_MOM", 0.4 }, { "TRAEG_ROTO", 1.0 }, { "K_EMK", 0.02 }, { "DREHM_KONS", 0.08 },
                { "STROM_MAX", 9.0 }, { "P_CUR", 1.0 }, { "T_CUR", 1.0 }, { "T_MES", 0.25 }, { "MRO", 0.01 }, { "MRN", 0.001 }
            });
            using (var access = new DataAccessManager(database))
            {
                access.OpenDatabase();
                Assert.Equal(6000, access.QueryMotor("SERVO-1", 0, 0.9).MaximumVelocity);
                Assert.Equal(4000, access.QueryMotor("DC-1", 0, 0).MaximumVelocity);
            }
        }

        [Fact]
        public void ZeroLengthOfABeltAxisCountsTheStrokeReserveOfBothEnds()
        {
            Filled("sap_cacos", new Dictionary<string, object> { { "TYPECODE", "ELGR-TB-35-%%" }, { "CACOS_DB", 301 } });
            Filled("zyldat", new Dictionary<string, object> { { "NUMMER", 301 }, { "ACHS_DB", 31 }, { "MEC_TYP", 4 }, { "HUB_RES_AD", 10 }, { "L_STP_AD", 5 } });
            Filled("achdat", new Dictionary<string, object> { { "NUMMER", 31 }, { "WIRK_DURCH", 40 }, { "LAENG_L13", 20 }, { "LAENG_L14", 30 } });
            using (var access = new DataAccessManager(database))
            {
                access.OpenDatabase();
                AxisData axis = access.QueryAxis("ELGR-TB", "", 35);
                Assert.Equal(301, axis.AxisNumber);
                Assert.Equal((4 * (20 + 30 + 10 + 5) + Math.PI * 40) / 1000, axis.ZeroLength, 9);
            }
        }

        /// <summary>A row with the given values, every other field 0.</summary>
        private void Filled(string table, IDictionary<string, object> values)
        {
            string[] header = File.ReadAllLines(Path.Combine(database, table + ".csv"))[0].Split(';');
            Row(table, header.ToDictionary(h => h, h => values.TryGetValue(h, out object value) ? value : 0));
        }

        [Fact]
        public void CurrentControllerIsTunedFromTheQueriedData()
        {
            using (var access = new DataAccessManager(database))
            {
                access.OpenDatabase();
                ControllerData controller = access.QueryController("CTRL-1");
                MotorData motor = access.QueryMotor("SERVO-1", controller.LoadVoltage, controller.EfficiencyLoadVoltage);
                var result = new SimulationManager().SimulateCurrentController(controller, motor);
                Assert.True(result.CurrentControlGain > 0);
                Assert.True(result.CurrentControlTime > 0);
                Assert.Equal(0, result.SpeedControlGain);
            }
        }
    }
}
