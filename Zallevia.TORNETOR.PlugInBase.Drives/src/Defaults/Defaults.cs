// The drive plug-ins' defaults managers derive from DefaultsManager and add their reset triggers; the plug-ins ask
// whether a trigger runs. A trigger runs its actions when one of its sources fires (a command sent to the plug-in's
// service provider); the variables the actions suspend send their value-changed events only once all actions are
// done.
using System;
using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInBase.Drives.Defaults
{
    using Zallevia.TORNETOR.PlugInBase.Drives.Defaults.Sources;


    /// <summary>A named list of actions run when one of its sources fires.</summary>
    public class Trigger
    {
        public Trigger(string name, ISource[] sources, IAction[] actions)
        {
            Name = name;
            Sources = sources ?? new ISource[0];
            Actions = actions ?? new IAction[0];
        }

        public string Name { get; private set; }

        public ISource[] Sources { get; private set; }

        public IAction[] Actions { get; private set; }

        /// <summary>The defaults manager the trigger belongs to.</summary>
        internal DefaultsManager Owner { get; set; }

        /// <summary>Runs the trigger's actions now (through its defaults manager).</summary>
        public void TriggerManually()
        {
            if (Owner != null)
            {
                Owner.Run(this);
                return;
            }
            var suspended = new SuspendedVariableTable();
            foreach (IAction action in Actions) action.Execute(suspended);
            suspended.ResumeAllVariables();
        }
    }

    /// <summary>The defaults manager of a drive plug-in that brings none of its own (its triggers have no actions).</summary>
    public class DrivesDefaultsManager : DefaultsManager
    {
    }

    /// <summary>The default values of a drive plug-in's parameters, set by its reset triggers.</summary>
    public abstract class DefaultsManager
    {
        private readonly List<Trigger> triggers = new List<Trigger>();
        private readonly List<Trigger> attached = new List<Trigger>();
        private int running;
        private bool enabled;

        protected DefaultsManager()
        {
        }

        /// <summary>The triggers; those added after Init are attached at once.</summary>
        public TriggerList Triggers
        {
            get { return new TriggerList(this); }
        }

        /// <summary>The plug-in's service provider the sources are attached to.</summary>
        public IEditorServiceProvider ServiceProvider { get; private set; }

        /// <summary>The defaults file the manager was opened with (may be null).</summary>
        public string File { get; private set; }

        /// <summary>Whether a trigger is running its actions.</summary>
        public bool TriggerRunning
        {
            get { return running > 0; }
        }

        public virtual void Init(string file, IEditorServiceProvider provider)
        {
            File = file;
            ServiceProvider = provider;
            foreach (Trigger trigger in triggers) Attach(trigger);
        }

        public virtual void Exit()
        {
            foreach (Trigger trigger in attached)
            {
                foreach (ISource source in trigger.Sources) source.Detach(ServiceProvider);
            }
            attached.Clear();
        }

        /// <summary>From now on the triggers run their actions (before, their sources fire without effect).</summary>
        public void EnableTriggers()
        {
            enabled = true;
        }

        /// <summary>The triggers stop running their actions.</summary>
        public void DisableTriggers()
        {
            enabled = false;
        }

        /// <summary>
        /// Runs the actions of a trigger (while the triggers are enabled); the variables they suspend send their events
        /// afterwards.
        /// </summary>
        public void Run(Trigger trigger)
        {
            if (!enabled) return;
            var suspended = new SuspendedVariableTable();
            running++;
            try
            {
                foreach (IAction action in trigger.Actions) action.Execute(suspended);
            }
            finally
            {
                running--;
                suspended.ResumeAllVariables();
            }
        }

        private void Attach(Trigger trigger)
        {
            if (ServiceProvider == null || attached.Contains(trigger)) return;
            attached.Add(trigger);
            foreach (ISource source in trigger.Sources) source.Attach(ServiceProvider, () => Run(trigger));
        }

        /// <summary>The triggers of a defaults manager, by position or by name.</summary>
        public class TriggerList : System.Collections.ObjectModel.Collection<Trigger>
        {
            private readonly DefaultsManager owner;

            internal TriggerList(DefaultsManager owner)
            {
                this.owner = owner;
                foreach (Trigger t in owner.triggers) Items.Add(t);
            }

            /// <summary>The trigger of the name (a trigger without sources and actions if the manager has none of that name).</summary>
            public Trigger this[string name]
            {
                get
                {
                    foreach (Trigger t in Items)
                    {
                        if (t.Name == name) return t;
                    }
                    var added = new Trigger(name, null, null);
                    Add(added);
                    return added;
                }
            }

            protected override void InsertItem(int index, Trigger item)
            {
                base.InsertItem(index, item);
                item.Owner = owner;
                owner.triggers.Add(item);
                owner.Attach(item);
            }
        }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Defaults.Sources
{
    /// <summary>Something that starts a trigger.</summary>
    public interface ISource
    {
        /// <summary>Starts watching; fire is called each time the source fires.</summary>
        void Attach(IEditorServiceProvider provider, Action fire);

        void Detach(IEditorServiceProvider provider);
    }

    /// <summary>Fires when the command of its name is sent to the plug-in's service provider.</summary>
    public class SourceCommand : ISource
    {
        private CommandEventHandler handler;

        public SourceCommand(string command)
        {
            Command = command;
        }

        public string Command { get; private set; }

        public void Attach(IEditorServiceProvider provider, Action fire)
        {
            handler = (command, e) => fire();
            provider.RegCommandHandler(Command, handler);
        }

        public void Detach(IEditorServiceProvider provider)
        {
            if (handler != null) provider.UnregCommandHandler(Command, handler);
            handler = null;
        }
    }
}

namespace Zallevia.TORNETOR.PlugInBase.Drives.Defaults
{
    /// <summary>An action of a defaults trigger.</summary>
    public interface IAction
    {
        void Execute(SuspendedVariableTable suspendedVariables);
    }

    /// <summary>Variables whose value-changed events wait until a group of changes is done.</summary>
    public class SuspendedVariableTable
    {
        private readonly List<Variable> variables = new List<Variable>();

        /// <summary>Holds back the variable's value-changed events (once per variable).</summary>
        public void SuspendVariable(Variable variable)
        {
            if (variable == null || variables.Contains(variable)) return;
            variable.SuspendValueChangedEvents();
            variables.Add(variable);
        }

        /// <summary>Lets the held-back events go, in the order the variables were suspended.</summary>
        public void ResumeAllVariables()
        {
            foreach (Variable variable in variables) variable.ResumeValueChangedEvents(true);
            variables.Clear();
        }
    }
}
