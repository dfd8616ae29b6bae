/*
 * Lazily creates and owns a record table and its transition table. Both are built on first access,
 * but only once a messenger, a data model and an architecture-specific manager are all available.
 * Every read of either table repeats a locked check, so the pair is created at most once, and both
 * stay null until the prerequisites exist.
 */
namespace Zallevia.Tool.Drives.LogicBase.RecordTable
{
  using System;

  using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
  using Zallevia.Tool.Drives.Interfaces.Communication;
  using Zallevia.Tool.Drives.Interfaces.DataModel;
  using Zallevia.Tool.Drives.Interfaces.Logic;
  using Zallevia.Tool.Drives.Interfaces.Logic.RecordTable;
  using Zallevia.Tool.Drives.Interfaces.ToolService;
  using Zallevia.Tool.Drives.LogicBase.Attributes;
  using Zallevia.Tool.Sdk.Messenger.Interfaces;

  [EssentialForLogicModuleAddressStrings]
  public class RecordTableManager<TTypeRecordTable, TTypeTransitionTable> : IRecordTableManager
    where TTypeRecordTable : RecordTable, new()
    where TTypeTransitionTable : TransitionTable, new()
  {
    private readonly ILogic _logic;

    private IMessenger _messenger;
    private IRecordTable _recordTable;
    /// <summary>
    /// Serialises the creation check so that concurrent first reads cannot build two pairs of
    /// tables.
    /// </summary>
    private object _recordTableCreationLock = new object();
    private ITransitionTable _transitionTable;

    public RecordTableManager(ILogic logic)
    {
      _logic = logic;
    }

    public IMessenger Messenger
    {
      get
      {
        return _messenger;
      }

      set
      {
        _messenger = value;
      }
    }

    public DataModelRequestDelegate DataModelRequestDelegate { get; set; }

    public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }

    /// <summary>
    /// If the delegates or messenger are not yet set, this leaves both tables null, and any later
    /// property read retries creation.
    /// </summary>
    public void Initialise()
    {
      InitialiseRecordTableIfNeeded();
    }

    public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }

    public IRecordTable RecordTable
    {
      get
      {
        InitialiseRecordTableIfNeeded();
        return _recordTable;
      }
    }

    public ITransitionTable TransitionTable
    {
      get
      {
        InitialiseRecordTableIfNeeded();
        return _transitionTable;
      }
    }

    /// <summary>
    /// The settings and manager results are only tested for null. For example, with a messenger set
    /// but no data model delegate, settings is null and nothing is built.
    /// </summary>
    private void InitialiseRecordTableIfNeeded()
    {
      lock (_recordTableCreationLock)
      {
        if (Messenger != null)
        {
          var settings = DataModelRequestDelegate?.Invoke();
          if (settings != null)
          {
            var architectureSpecificManager = ArchitectureSpecificRequestDelegate?.Invoke();
            if ((architectureSpecificManager != null) && (_recordTable == null))
            {
              // The transition table is created and initialised first because the record table is
              // handed it during its own construction.
              _transitionTable = new TTypeTransitionTable
              {
                Messenger = Messenger,
                Logic = _logic
              };
              _transitionTable.Initialise();
              _recordTable = new TTypeRecordTable
              {
                Messenger = Messenger,
                Logic = _logic,
                TransitionTable = _transitionTable
              };
              _recordTable.Initialise();
            }
          }
        }
      }
    }

    /// <summary>
    /// Reading the properties runs the creation check first. Tables that were never created, or
    /// that are not IDisposable, are skipped.
    /// </summary>
    public void Dispose()
    {
      (this.RecordTable as IDisposable)?.Dispose();
      (this.TransitionTable as IDisposable)?.Dispose();
    }


    /// <summary>
    /// Null-conditional calls make this a no-op for tables that could not yet be created.
    /// </summary>
    public void SuspendEventing()
    {
      this.RecordTable?.SuspendEventing();
      this.TransitionTable?.SuspendEventing();
    }
    
    public void ResumeEventing()
    {
      this.RecordTable?.ResumeEventing();
      this.TransitionTable?.ResumeEventing();
    }
    
  }
}
