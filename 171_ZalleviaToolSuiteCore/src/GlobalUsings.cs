// The project-model types the ProjectManagement namespace uses stand, with the same members, in 198
// (Zallevia.ProjectModel.Core).
global using IFileAccess = Zallevia.ProjectModel.Core.DataAccess.IFileAccess;
global using ProjectDestinationStatus = Zallevia.ProjectModel.Core.DataAccess.ProjectDestinationStatus;
global using IsDirtyChangedEventArgs = Zallevia.ProjectModel.Core.IsDirtyChangedEventArgs;
// The Uri and string helpers of 198's project model (AppendFile, CutLastSegment, ...), which this copy calls as extensions.
global using static Zallevia.ProjectModel.Core.Extensions;
