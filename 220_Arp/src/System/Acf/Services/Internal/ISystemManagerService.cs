/*
 * Declares system-wide remote operations: shutdown, power down and restart, environment variables,
 * lookup of renamed variable names, and queries for applications, components and processes. The
 * File alias declared here stands for MaxStringSizeAttribute and is applied to parameters, out
 * values and array returns alike.
 */
namespace Arp.System.Acf.Services.Internal
{
    using File = Arp.Base.Rsc.Commons.Services.MaxStringSizeAttribute;
    using Arp.Base.Rsc.Commons.Services;

    [RscService("Arp")]
    public interface ISystemManagerService
    {
        [RscMethod(1)]
        void Shutdown();

        [RscMethod(2)]
        void PowerDown();

        [RscMethod(3)]
        void Restart();

        [RscMethod(4)]
        bool SetEnvironmentVariable([File(128)] string name, [File(512)] object value);
        
        [RscMethod(5)]
        [return: File(128)]
        string[] GetApplicationNames();

        /// <summary>
        /// Every implementation must assign newName, even when it returns false, because C#
        /// requires out parameters to be set.
        /// </summary>
        [RscMethod(6)]
        bool ResolveDeprecatedVariableName([File(128)] string name, [File(128)] out string newName);

        [RscMethod(7)]
        [return: File(512)]
        string[] GetComponentsOfType([File(512)] string typeName);

        [RscMethod(8)]
        [return: File(128)]
        string GetProcessNameOfComponent([File(512)] string componentName);

        [RscMethod(9)]
        ProcessInfo[] GetProcessesInfo();
    }
}
