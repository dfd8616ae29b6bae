/*
 * Prepares printable values before a print runs. BeforePrint first lets the base class do its
 * preparation. It then turns the configured and runtime IP address, subnet mask and default
 * gateway of both ProfiNet and EthernetIp into formatted strings in the print variables. Last, it
 * fills the FHPP+ request and response print tables, giving each row a running address, an object
 * ID, the data and access types and a translated name looked up from the data manager's FHPP
 * object list.
 */
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor.Classes;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.Managers
{
    public class EmcaPrintManager : CmmoBasePrintManager
    {
        public EmcaPrintManager(string controllerPattern, string deviceFamilyPath) : base(controllerPattern, deviceFamilyPath)
        {
        }

        protected override void BeforePrint()
        {
            base.BeforePrint();

            // The three longs are reused for each block. Each value is read from the data or
            // runtime settings and written as a string using the IP specifier of
            // VariantFormat.DefaultFormat.
            long ipAddress, subnetMask, defaultGateway;

            ipAddress = Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.IpAddress.Value;
            Params.CmmoBase.Runtime.Print.ProfiNet.IpAddress.Value = string.Format(VariantFormat.DefaultFormat, "{0:IP}", ipAddress); 
            subnetMask = Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.SubnetMask.Value;
            Params.CmmoBase.Runtime.Print.ProfiNet.SubnetMask.Value = string.Format(VariantFormat.DefaultFormat, "{0:IP}", subnetMask);
            defaultGateway = Params.CmmoBase.Data.Controller.Fieldbus.ProfiNet.DefaultGateway.Value;
            Params.CmmoBase.Runtime.Print.ProfiNet.DefaultGateway.Value = string.Format(VariantFormat.DefaultFormat, "{0:IP}", defaultGateway);
            // The Runtime settings values go to the Print Runtime fields, so configured and
            // runtime values land in separate print fields.
            ipAddress = Params.CmmoBase.Runtime.ProfiNetSettings.IpAddress.Value;
            Params.CmmoBase.Runtime.Print.ProfiNet.Runtime.IpAddress.Value = string.Format(VariantFormat.DefaultFormat, "{0:IP}", ipAddress);
            subnetMask = Params.CmmoBase.Runtime.ProfiNetSettings.SubnetMask.Value;
            Params.CmmoBase.Runtime.Print.ProfiNet.Runtime.SubnetMask.Value = string.Format(VariantFormat.DefaultFormat, "{0:IP}", subnetMask);
            defaultGateway = Params.CmmoBase.Runtime.ProfiNetSettings.DefaultGateway.Value;
            Params.CmmoBase.Runtime.Print.ProfiNet.Runtime.DefaultGateway.Value = string.Format(VariantFormat.DefaultFormat, "{0:IP}", defaultGateway);

            ipAddress = Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.IpAddress.Value;
            Params.CmmoBase.Runtime.Print.EthernetIp.IpAddress.Value = string.Format(VariantFormat.DefaultFormat, "{0:IP}", ipAddress);
            subnetMask = Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.SubnetMask.Value;
            Params.CmmoBase.Runtime.Print.EthernetIp.SubnetMask.Value = string.Format(VariantFormat.DefaultFormat, "{0:IP}", subnetMask);
            defaultGateway = Params.CmmoBase.Data.Controller.Fieldbus.EthernetIp.DefaultGateway.Value;
            Params.CmmoBase.Runtime.Print.EthernetIp.DefaultGateway.Value = string.Format(VariantFormat.DefaultFormat, "{0:IP}", defaultGateway);
            ipAddress = Params.CmmoBase.Runtime.EthernetIpSettings.IpAddress.Value;
            Params.CmmoBase.Runtime.Print.EthernetIp.Runtime.IpAddress.Value = string.Format(VariantFormat.DefaultFormat, "{0:IP}", ipAddress);
            subnetMask = Params.CmmoBase.Runtime.EthernetIpSettings.SubnetMask.Value;
            Params.CmmoBase.Runtime.Print.EthernetIp.Runtime.SubnetMask.Value = string.Format(VariantFormat.DefaultFormat, "{0:IP}", subnetMask);
            defaultGateway = Params.CmmoBase.Runtime.EthernetIpSettings.DefaultGateway.Value;
            Params.CmmoBase.Runtime.Print.EthernetIp.Runtime.DefaultGateway.Value = string.Format(VariantFormat.DefaultFormat, "{0:IP}", defaultGateway);

            SetupFHPPPlusData(Params.Drives.FHPPPlusEditor.Request.FHPPObjects, Params.CmmoBase.Runtime.Print.FHPPPlus.Request);
            SetupFHPPPlusData(Params.Drives.FHPPPlusEditor.Response.FHPPObjects, Params.CmmoBase.Runtime.Print.FHPPPlus.Response);
        }

        /// <summary>
        /// Fills each printVar row from the fhppObjectsVar entry with the same index, so printVar
        /// needs at least as many rows. DataManager must be a DrivesDataManager, or the cast throws
        /// InvalidCastException.
        /// </summary>
        private void SetupFHPPPlusData(DrivesVarsT.FHPPPlusMessageT.IFHPPObjectsT fhppObjectsVar, CMMOBaseVarsT.IFHPPPlusMessagePrintT printVar)
        {
            // The address grows by the Length of each non-reserved object, so lengths 2, reserved,
            // 4 give addresses 0, -1 and 2, with 6 for the next row.
            int address = 0;

            for (int i = 0; i < fhppObjectsVar.GetCount(); i++)
            {
                int pnu = fhppObjectsVar[i].PNU.Value;
                int index = fhppObjectsVar[i].Index.Value;
                FHPPObject fhppObject = ((DrivesDataManager)Plugin.DataManager).FhppObjectList[pnu, index];

                // A reserved entry gets address -1, leaves the other print fields of its row
                // unwritten and does not advance the address.
                if (fhppObject.ObjectType == FHPPObjectType.Reserved)
                {
                    printVar[i].Address.Value = -1;
                }
                else
                {
                    string objectId = string.Format("{0}.{1}", pnu, index);
                    // The object's Name is used as a key into the translation table, and the
                    // translated message is what gets printed.
                    string name = ((TranslationTable)ServiceProvider.TransTable)[fhppObject.Name].TranslatedMsg;
                    printVar[i].Address.Value = address;
                    printVar[i].ObjectID.Value = objectId;
                    printVar[i].DataType.Value = fhppObject.DataType.ToString();
                    printVar[i].AccessType.Value = fhppObject.AccessType.ToString();
                    printVar[i].Name.Value = name;
                    address += fhppObject.Length;
                }
            }
        }
    }
}
