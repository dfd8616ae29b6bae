/*
 * A profile whose name and category can be changed. It declares both again with setters, which
 * hides the getter-only members of ITraceConfigurationProfile for code holding this interface.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.Interfaces.Types;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles
{
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public interface IUserTraceConfigurationProfile : ITraceConfigurationProfile, INotifyPropertyChanged
    {
        new LocalizedString Name { get; set; }
        new LocalizedString Category { get; set; }
    }
}
