using System;
using System.Windows.Forms;
using _3S.CoDeSys.ImplementationObject;

namespace Zallevia.CoDeSys.Shared.ProjectWizard
{
  /// <summary>
  /// Entry for the Implementation language type in the wizard,
  /// contains the ImplementationObjectFactory GUID and the factory.
  /// </summary>
  class ImplObjectFactoryEntry
  {

    #region Properties
    private Guid _factoryGuid;
    /// <summary>
    /// returns the guid of the factory. the factory implements the IImplementationObject interface.
    /// </summary>
    public Guid FactoryGuid { get { return _factoryGuid; } }

    private IImplementationObjectFactory _factory;
    /// <summary>
    /// returns the implementation factory.
    /// </summary>
    public IImplementationObjectFactory Factory { get { return _factory; } }

    #endregion
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="factoryGuid"></param>
    /// <param name="factory"></param>
    public ImplObjectFactoryEntry(Guid factoryGuid, IImplementationObjectFactory factory)
    {
      _factoryGuid = factoryGuid;
      // Neither argument is checked, so a null factory is accepted here.
      _factory = factory;
    }

    #region overrides

    /// <summary>
    /// Returns a string representation of the current object.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // This returns the factory's Name, so it throws if the constructor was given a null factory.
      return _factory.Name;
    }

    #endregion
  }
}
