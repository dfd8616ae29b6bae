namespace Zallevia.ToolSuite.Core.Utils.FluentProcess
{
    /// <summary>
    /// Process set-ups (the update manager starts the packager, installers and system tools through it).
    /// </summary>
    public interface IFluentProcessFactory
    {
        Zallevia.Common.Commandline.FluentProcess Create();
    }

    /// <summary>
    /// Hands out a new process set-up of Zallevia.Common each time.
    /// </summary>
    public class FluentProcessFactory : IFluentProcessFactory
    {
        public Zallevia.Common.Commandline.FluentProcess Create() => Zallevia.Common.Commandline.FluentProcess.Create();
    }
}
