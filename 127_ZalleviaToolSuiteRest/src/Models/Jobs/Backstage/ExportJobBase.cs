/*
 * Provides the shared run sequence for jobs that export suite components to a file or a folder,
 * while subclasses supply the extension and the workflow. Run makes sure each component has a
 * component tool and creates the missing ones. It then lets FilterComponents drop components that
 * cannot be exported, picks a single file path or a folder path, and awaits the workflow returned
 * by CreateWorkflow. File names join the project and component names, with invalid file-name
 * characters replaced, and virtual hooks let subclasses change the filtering, the single-file
 * choice and the naming.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.Common.Contract;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.ProjectManagement;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.SDK.Workflows;
using log4net;
using System;

namespace Zallevia.ToolSuite.Rest.Models.Jobs.Backstage
{
    public abstract class ExportJobBase : Job
    {
        protected ExportWorkflowBase _exportWorkflow;
        protected IProjectManager _projectManager;
        protected IToolServiceLocator _toolServiceLocator;
        /// <summary>
        /// Replaced by the filtered array during Run, so a subclass reading it in CreateWorkflow
        /// sees only components that passed the filter.
        /// </summary>
        protected SuiteComponent[] _suiteComponents;
        protected SystemInstancesBase _systemInstancesBase;
        protected readonly SerializationDescriptor _serializationDescriptor;
        protected readonly string _folderPath;

        protected ILog _logger;



        /// <summary>
        /// May be given with or without a leading dot; Run trims it, so ".pck" and "pck" both yield
        /// a single dot.
        /// </summary>
        abstract protected string Extension { get; }
        abstract protected ExportWorkflowBase CreateWorkflow(string filePath, string folderPath);

        /// <summary>
        /// Falls back to the unnamed-project resource text when there is no project manager, no
        /// current project or no name.
        /// </summary>
        protected string ProjectName => _projectManager?.CurrentProject?.Name ?? Resources.SuiteCore_Unnamed;
        /// <summary>
        /// Replaces every character from Path.GetInvalidFileNameChars with an underscore, one
        /// character at a time; for example a project named A/B becomes A_B.
        /// </summary>
        protected string ProjectFileName => Path.GetInvalidFileNameChars().Aggregate(ProjectName, (current, c) => current.Replace(c, '_'));

        protected ExportJobBase(
            SystemInstancesBase systemInstancesBase,
            SerializationDescriptor serializationDescriptor, 
            IProjectManager projectManager, 
            IToolServiceLocator toolServiceLocator, 
            SuiteComponent[] suiteComponents, 
            string folderPath,
            ILog logger)
        {
            _projectManager = projectManager;
            _toolServiceLocator = toolServiceLocator;
            _suiteComponents = suiteComponents;
            _systemInstancesBase = systemInstancesBase;
            _serializationDescriptor = serializationDescriptor;
            _folderPath = folderPath;
            _logger = logger;
        }

        protected override JobResult GetResultInternal()
        {
            return new ObjectJobResult(new JobResultDetails
            {
                Message = "OK Status",
                State = State.Status.ToString(),
                Progress = State.Progress.ToString(),
            });
        }

        protected override async Task Run()
        {
            try
            {
                // Validate input parameters
                if (_suiteComponents == null || _suiteComponents.Length == 0)
                {
                    _logger.Warn("No suite components provided for export.");
                    return;
                }

                foreach (var comp in _suiteComponents)
                {
                    _logger.Info("Trying to get Component Tool");
                    // Any creation that does not return Ok stops the whole job with an error log
                    // before filtering or exporting; tool creation also runs before filtering, so
                    // a filter can query created tools.
                    if (_systemInstancesBase.ComponentManager.GetComponentTool(comp) == null)
                    {
                        _logger.Info("Creating Component Tool");
                        var result = await _systemInstancesBase.ComponentManager.CreateComponentToolAsync(comp);
                        if (result != Core.Managers.Component.ComponentResult.Ok)
                        {
                            _logger.Error(string.Format("Result of creating component-tool: {0}", result));
                            return;
                        }
                    }
                }

                // Filter to ensure only exportable components are chosen
                _suiteComponents = FilterComponents(_suiteComponents);

                if (_suiteComponents.Length == 0)
                {
                    _logger.Warn("No suite components available for export after filtering.");
                    return;
                }

                // Prepare paths
                string filePath = null;
                string folderPath = null;

                // With OnlySupportsSingleComponentExport this branch is taken even for several
                // components, and the file name then comes from the first component only.
                if (OnlySupportsSingleComponentExport || _suiteComponents.Length == 1)
                {
                    // Single component: the file name is appended to the folderPath
                    var fileName = BuildFileName(_suiteComponents[0].Name) + "." + Extension.TrimStart('.');
                    // Example: project Line1, component Axis/1 and extension ".pck" give
                    // Line1.Axis_1.pck inside the base folder.
                    filePath = Path.Combine(_folderPath, fileName); // Use Path.Combine for path handling
                    _logger.Info("Single component export - setting filePath (from folderPath): " + filePath);
                    // folderPath is still null here, so the workflow gets only a file path; the
                    // other branch passes a null file path and the folder instead.
                    _exportWorkflow = CreateWorkflow(filePath, folderPath);
                }
                else
                {
                    // Multiple components: Use folderPath for export
                    folderPath = _folderPath; // Set folderPath to the base folder path
                    _logger.Info("Multiple components export - setting folderPath: " + folderPath);
                    _exportWorkflow = CreateWorkflow(filePath, folderPath);
                }

                // Begin export
                _logger.Info("Starting Workflow Execution");
                // A false result is only logged; Run then returns normally and the job result
                // still shows the plain job state.
                if (await _exportWorkflow.ExecuteAsync())
                {
                    _logger.Info("Export successfully done");
                }
                else
                {
                    _logger.Error("Export failed");
                }
            }
            catch (Exception e)
            {
                _logger.Error("Exception during export job run", e);
                // Rethrown after logging so the failure still leaves Run.
                throw;
            }
        }


        /// <summary>
        /// The default keeps every component; an override returns the subset to export, and an
        /// empty subset makes Run stop with a warning.
        /// </summary>
        virtual protected SuiteComponent[] FilterComponents(SuiteComponent[] components)
        {
            return components;
        }

        virtual protected bool OnlySupportsSingleComponentExport => false;

        /// <summary>
        /// Joins the sanitised project name and the sanitised component name with a dot, then
        /// passes the result through CorrectFileName, which returns it unchanged unless a subclass
        /// overrides it.
        /// </summary>
        virtual protected string BuildFileName(string componentName)
        {
            return CorrectFileName(ProjectFileName + "." + Path.GetInvalidFileNameChars().Aggregate(componentName, (current, c) => current.Replace(c, '_')));
        }
        virtual protected string CorrectFileName(string fileName)
        {
            return fileName;
        }
    }
}
