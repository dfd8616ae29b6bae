namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
  using System;
  using System.Collections.Generic;
  /// <summary>
  /// User interface of an IO-Device: process data references, menus and
  /// the menu sets for the observer, maintenance and specialist roles
  /// </summary>
  public class UserInterfaceT
  {
    private System.Collections.Generic.List<ProcessDataRefT> processDataRefCollection;
    private MenuCollectionT menuCollection;
    private MenuSetT observerRoleMenuSet;
    private MenuSetT maintenanceRoleMenuSet;
    private MenuSetT specialistRoleMenuSet;
    /// <summary>
    /// Initializes a new instance of the UserInterfaceT class
    /// initializes all members of a composite
    /// </summary>
    public UserInterfaceT()
    {
      // The constructor goes through the property, which has no null check, so the list can later
      // be set to null and readers must allow for that.
      this.ProcessDataRefCollection = new List<ProcessDataRefT>();
      // Every composite member starts as an empty instance, so a fresh object never returns null
      // from the menu getters.
      this.menuCollection = new MenuCollectionT();
      // Each role gets its own MenuSetT instance, so changing one role's menu set does not affect
      // the others.
      this.observerRoleMenuSet = new MenuSetT();
      this.maintenanceRoleMenuSet = new MenuSetT();
      this.specialistRoleMenuSet = new MenuSetT();
    }
    /// <summary>
    /// Gets or sets ProcessDataRefCollection
    /// </summary>
    public List<ProcessDataRefT> ProcessDataRefCollection 
    { 
      get
      {
        return this.processDataRefCollection;
      }
      set
      {
        // Unlike the menu members, this setter accepts null and stores the caller's list itself,
        // so later changes by the caller show up here.
        this.processDataRefCollection = value;
      }
    }
    /// <summary>
    /// Gets or sets MenuCollection
    /// </summary>
    public MenuCollectionT MenuCollection 
    { 
      get
      {
        return this.menuCollection;
      }
      set
      {
        // The menu collection and the three role menu sets reject null, which keeps the non-null
        // state set up by the constructor.
        if (value == null)
        {
          throw new ArgumentNullException("MenuCollection");
        }
        this.menuCollection = value;
      }
    }
    /// <summary>
    /// Gets or sets ObserverRoleMenuSet
    /// </summary>
    public MenuSetT ObserverRoleMenuSet 
    { 
      get
      {
        return this.observerRoleMenuSet;
      }
      set
      {
        if (value == null)
        {
          throw new ArgumentNullException("ObserverRoleMenuSet");
        }
        this.observerRoleMenuSet = value;
      }
    }
    /// <summary>
    /// Gets or sets MaintenanceRoleMenuSet
    /// </summary>
    public MenuSetT MaintenanceRoleMenuSet 
    { 
      get
      {
        return this.maintenanceRoleMenuSet;
      }
      set
      {
        if (value == null)
        {
          throw new ArgumentNullException("MaintenanceRoleMenuSet");
        }
        this.maintenanceRoleMenuSet = value;
      }
    }
    /// <summary>
    /// Gets or sets SpecialistRoleMenuSet
    /// </summary>
    public MenuSetT SpecialistRoleMenuSet 
    { 
      get
      {
        return this.specialistRoleMenuSet;
      }
      set
      {
        if (value == null)
        {
          throw new ArgumentNullException("SpecialistRoleMenuSet");
        }
        this.specialistRoleMenuSet = value;
      }
    }
  }
}
