using System;
using _3S.CoDeSys.Core.Components;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.VisualElement;
using _3S.CoDeSys.ProjectCompare;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.LibraryManagement;


namespace _3S.CoDeSys.VisualObject
{
    #region library types

    /// <summary>
    /// Options for <see cref="VisualizationObject.Check"/>
    /// </summary>
    [Flags]
    public enum VisualizationChecks: ulong
    {
        /// <summary>
        /// check option which generates no errors
        /// </summary>
        [ReleasedEnumMember]
        DontGenerateErrors= 0,
        
        /// <summary>
        /// check option which generates a netation if anyone arrayvariable is used without an index using a constant value
        /// </summary>
        [ReleasedEnumMember]
        NonConstantArrayAccess= 1 << 0,

        /// <summary>
        /// check option which generates a notification when pointer variables are used in the visualization
        /// </summary>
        [ReleasedEnumMember]
        PointerUsed= 1 << 1,

        /// <summary>
        /// check option which generates a notification when reference variables are used in the visualization
        /// </summary>
        [ReleasedEnumMember]
        ReferenceUsed= 1 << 2,

        /// <summary>
        /// check option which generates a notification when standard functions are used. As the attribute "writes" of the variable information object cannot be defined, this information is used instead
        /// </summary>
        [ReleasedEnumMember]
        CallUsed= 1 << 3,

        /// <summary>
        /// check option which generates a notification when direct adresses are used in the visualization
        /// </summary>
        [ReleasedEnumMember]
        DirectAddressUsed= 1 << 4,

        /// <summary>
        /// check option which generates a notification when global variables located in libraries are used in the visu
        /// </summary>
        [ReleasedEnumMember]
        LibraryGlobalVariablesUsed= 1 << 5,

        /// <summary>
        /// check option which generates a notification when alarm elements are used in the visu
        /// </summary>
        [ReleasedEnumMember]
        AlarmElementUsed= 1 << 6,
                
        /// <summary>
        /// check option which runs all the other check options
        /// </summary>
        [ReleasedEnumMember]
        All= ulong.MaxValue
    }
    
    /// <summary>
    /// Option for <see cref="VisualizationObject.ClientInstantiationBehaviour"/>
    /// </summary>
    [TypeGuid("{2ABB5429-AE01-4f1e-B2EF-8C7B0DE49C60}")]
    public enum VisualizationClientInstantiationBehaviour
    {
        /// <summary>
        /// use the default behaviour
        /// </summary>
        [ReleasedEnumMember]
        UseDefault,

        /// <summary>
        /// the client is always activated
        /// </summary>
        [ReleasedEnumMember]
        Activated,

        /// <summary>
        /// the client is always deactivated
        /// </summary>
        [ReleasedEnumMember]
        Deactivated
    }

    /// <summary>
    /// Touchscreen and Keyboard are 1 and 8, not consecutive, so stored or exchanged values must
    /// stay exactly as written; renumbering changes the meaning of every saved setting. Undefined
    /// at 0 is what a field of this type holds before anything is assigned. The GUID on the type,
    /// like the one on the behaviour enum above, identifies it independently of its name and must
    /// not change when the type is renamed or moved. This enum carries no Flags attribute, so
    /// combining members yields values that match none of them.
    /// </summary>
    [TypeGuid("{BD122C9A-5824-461F-8B56-D89816D314BF}")]
    public enum eDefaultInputSetting
    {
        /// <summary>
        /// Undefined
        /// </summary>
        [ReleasedEnumMember]
        Undefined = 0,
        /// <summary>
        /// Touchscreen
        /// </summary>
        [ReleasedEnumMember]
        Touchscreen = 1,
        /// <summary>
        /// Keyboard
        /// </summary>
        [ReleasedEnumMember]
        Keyboard = 8
    }

    #endregion
}
