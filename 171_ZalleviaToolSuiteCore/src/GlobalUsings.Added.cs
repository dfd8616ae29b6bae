// Written for this build: the project-model types that 171's ProjectManagement copy uses without holding them; they stand,
// with the same members, in 198 (Zallevia.ProjectModel.Core), which the copy's callers are joined to here.
global using IFileAccess = Zallevia.ProjectModel.Core.DataAccess.IFileAccess;
global using ProjectDestinationStatus = Zallevia.ProjectModel.Core.DataAccess.ProjectDestinationStatus;
global using IsDirtyChangedEventArgs = Zallevia.ProjectModel.Core.IsDirtyChangedEventArgs;
// The Uri and string helpers of 198's project model (AppendFile, CutLastSegment, ...), which this copy calls as extensions.
global using static Zallevia.ProjectModel.Core.Extensions;
