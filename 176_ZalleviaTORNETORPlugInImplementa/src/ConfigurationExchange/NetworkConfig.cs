/*
 * Maps the network settings in system\config\setup\Net.cfg onto CPU parameters and back. Reading
 * turns the targetIp, subnetMask and defGateway entries of section System.Netcfg into parameter
 * values. Writing turns those parameters back into entry strings and also sets targetName and
 * mode.
 */
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    public class NetworkConfig : ConfigFile
    {
        public NetworkConfig(IEditorServiceProvider serviceProvider) : base (serviceProvider, @"system\config\setup\Net.cfg")
        { 
        }

        protected override void ReadConfigurationInternal()
        {
            // Each text value passes through IPStringToDouble and is cast to long before SetValue
            // stores it for the service provider.
            Constants.Params.Cmxr.Configuration.CpuParameters.IpAddress.SetValue(ServiceProvider,
                (long) IPStringToDouble(Configuration["System.Netcfg"]["targetIp"].Value));
            
            Constants.Params.Cmxr.Configuration.CpuParameters.SubnetMask.SetValue(ServiceProvider,
                (long) IPStringToDouble(Configuration["System.Netcfg"]["subnetMask"].Value));
            
            Constants.Params.Cmxr.Configuration.CpuParameters.GatewayAddress.SetValue(ServiceProvider,
                (long) IPStringToDouble(Configuration["System.Netcfg"]["defGateway"].Value));
        }

        protected override void WriteConfigurationInternal()
        {
            Configuration["System.Netcfg"]["targetIp"].Value = GetIPString(Constants.Params.Cmxr.Configuration.
                CpuParameters.IpAddress.Fullname);
            
            Configuration["System.Netcfg"]["subnetMask"].Value = GetIPString(Constants.Params.Cmxr.Configuration.
                CpuParameters.SubnetMask.Fullname);
            
            Configuration["System.Netcfg"]["defGateway"].Value = GetIPString(Constants.Params.Cmxr.Configuration.
                CpuParameters.GatewayAddress.Fullname);
            
            // These two entries are fixed values. The name keeps its surrounding double quotes
            // inside the written string.
            Configuration["System.Netcfg"]["targetName"].Value = "\"CMXR-C1\"";
           
            Configuration["System.Netcfg"]["mode"].Value = "0";
        }       
    }
}
