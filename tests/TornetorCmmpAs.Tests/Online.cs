using System;
using System.IO;
using System.Linq;
using System.Net;
using CmmpAsDriveStandIn;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace TornetorCmmpAs.Tests
{
    /// <summary>The CMMP-AS drive stand-in (its parameter text channel with the objects of the plug-in's channel file).</summary>
    internal sealed class Drive : IDisposable
    {
        public readonly CmmpAsDrive Device = new CmmpAsDrive(IPAddress.Loopback, 0);
        public readonly ParTextServer Par;

        public Drive()
        {
            Par = new ParTextServer(Device, IPAddress.Loopback, 0);
            Device.LoadCanObjects(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cmmpas-objects.txt"));
        }

        /// <summary>The object (index, subindex) of a variable in the object list (its line's comment names the variable).</summary>
        public static Tuple<int, int> ObjectOf(string variable)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cmmpas-objects.txt")))
            {
                if (line.EndsWith("# " + variable))
                {
                    return Tuple.Create(Convert.ToInt32(line.Substring(0, 4), 16), Convert.ToInt32(line.Substring(4, 2), 16));
                }
            }
            throw new ArgumentException("no object of " + variable);
        }

        /// <summary>The value of the variable's object in the drive (as the text channel gives it).</summary>
        public string ValueOf(string variable)
        {
            Tuple<int, int> o = ObjectOf(variable);
            return Device.GetCanObject(o.Item1, o.Item2);
        }

        /// <summary>Sets the value of the variable's object in the drive (hex, or 'text').</summary>
        public void Set(string variable, string value)
        {
            Tuple<int, int> o = ObjectOf(variable);
            Device.LoadCanObjectLine(string.Format("{0:X4}{1:X2} {2}", o.Item1, o.Item2, value));
        }

        public void Dispose()
        {
            Par.Dispose();
            Device.Dispose();
        }
    }

    internal static class OnlineExtensions
    {
        /// <summary>Configures the project's controller, motor and axis (the drives database's CMMP-AS records).</summary>
        public static void Configure(this OpenPlugIn open)
        {
            open.Params.CmmpAs.Configuration.Controller.Id.Value = 301;
            open.Params.CmmpAs.Configuration.Motor.Id.Value = 705;
            open.Params.CmmpAs.Configuration.Axis.Id.Value = 1004;
            open.Params.CmmpAs.Configuration.Controller.Description.Value = "CMMP-AS-C2-3A-M3";
            open.Params.CmmpAs.Configuration.Exists.Value = true;
        }

        public static CmmpAsCommManager Comm(this OpenPlugIn open)
        {
            return (CmmpAsCommManager)open.PlugIn.CommManager;
        }

        /// <summary>Points the interface settings at the drive and goes online.</summary>
        public static bool GoOnline(this OpenPlugIn open, Drive drive)
        {
            VariableCollection variables = open.Data.GlobalVariables;
            string settings = open.Comm().ComSettingsVariableName;
            variables[settings + ".IP"].Value = (uint)0x7F000001;
            variables[settings + ".Port"].Value = drive.Par.Port;
            return open.Comm().GoOnline();
        }

        /// <summary>The communication adapter of the device tree's page of the name (its translation key).</summary>
        public static CommunicationAdapter Adapter(this OpenPlugIn open, string name)
        {
            return open.Gui.GetCommunicationAdapters().First(a => a.Name == name);
        }
    }
}
