/*
 * Exposes, as read-only properties of the drive translation table, the TranslationItem objects
 * used for configuration texts (axis sizes, families and types, brake, gearboxes, load voltage,
 * option slots, controller, parallel mount, switch type, working stroke), control and controller
 * interface texts, controller messages, course-program commands, default values and device errors.
 * Every getter returns the instance field named like the property with a lowercase first letter,
 * with no validation, lazy creation or side effect. No property has a setter, so consumers can
 * only read an item, and a read made before its field is assigned yields that field's default
 * value.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase
{
    //-------------------------------------------------------------------------
    #region Using directives

    // Using directives (using <Object>;)
    using Zallevia.EditorSDK.Translation;
    using Zallevia.TORNETOR.PlugInBase.Drives;

    #endregion

    public partial class CMMXBaseTranslationTable : DrivesTranslationTable
    {
        #region Properties

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationAxisSize4620PS".
        /// </summary>
        public TranslationItem ConfigurationAxisSize4620PS
        {
            // There is no setter, so code outside the class can read this item but cannot replace
            // it through the property; the item can only change by assigning the field from inside
            // the class.
            get 
            {
                // Returns whatever the field holds at the moment of the call, so a later
                // assignment to the field is seen by the next read rather than being fixed at
                // construction.
                return this.configurationAxisSize4620PS;
            }
        }
        
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationAxisSize20100".
        /// </summary>
        public TranslationItem ConfigurationAxisSize20100
        {
            // Like every getter in this file, this one performs no check, so a field that was
            // never assigned comes back as its default value instead of raising an error here.
            get 
            {
                // The field name is the property name with its first letter lowercased; renaming
                // the field without updating this line stops the class from compiling.
                return this.configurationAxisSize20100;
            }
        }
            
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationAxisSize20200".
        /// </summary>
        public TranslationItem ConfigurationAxisSize20200
        {
            // The size items differ only by the numeric suffix in their names, so 20100 and 20200
            // are separate fields and callers must pick the property by its exact suffix.
            get 
            {
                // No number is parsed or computed from the suffix here; the digits are only part
                // of the member name.
                return this.configurationAxisSize20200;
            }
        }
        
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationAxisSize25100".
        /// </summary>
        public TranslationItem ConfigurationAxisSize25100
        {
            // Same getter-only pattern as the other axis size items; reading it has no side
            // effect, so it can be called any number of times.
            get 
            {
                // Reads the 25100 field, which is independent of the 25200 field two properties
                // below.
                return this.configurationAxisSize25100;
            }
        }
            
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationAxisSize25200".
        /// </summary>
        public TranslationItem ConfigurationAxisSize25200
        {
            // Getter-only access keeps the size items from being swapped out through the public
            // surface.
            get 
            {
                return this.configurationAxisSize25200;
            }
        }
            
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationAxisSize32100".
        /// </summary>
        public TranslationItem ConfigurationAxisSize32100
        {
            // The 32100 and 32200 items follow the same pairing as the 20xxx and 25xxx ones, each
            // backed by its own field.
            get 
            {
                // Returns the 32100 field directly.
                return this.configurationAxisSize32100;
            }
        }
            
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationAxisSize32200".
        /// </summary>
        public TranslationItem ConfigurationAxisSize32200
        {
            // Last of the numbered size items; the family item that follows is a separate field
            // and is not derived from any size.
            get 
            {
                return this.configurationAxisSize32200;
            }
        }
        
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationAxisFamily".
        /// </summary>
        public TranslationItem ConfigurationAxisFamily
        {
            // ConfigurationAxisFamily is the heading-style item for the family group, distinct
            // from the per-family items such as ConfigurationAxisFamilyEGC further down, which
            // read their own fields.
            get 
            {
                return this.configurationAxisFamily;
            }
        }

        /// <summary>
        /// Unlike its documented neighbours this property has no summary, but it is the same
        /// getter-only wrapper, here over configurationAxisType; it is distinct from
        /// ConfigurationAxis1Type and ConfigurationAxis2Type, which read their own fields.
        /// </summary>
        public TranslationItem ConfigurationAxisType
        {
            get 
            {
                // Returns the general axis-type field, not one of the per-type fields such as
                // configurationAxisTypeLinear.
                return this.configurationAxisType;
            }
        }
        
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationAxisUnlimited".
        /// </summary>
        public TranslationItem ConfigurationAxisUnlimited
        {
            // No caching or null substitution happens on read; the unlimited item is exactly what
            // its field holds.
            get
            { 
                return this.configurationAxisUnlimited;
            }
        }
        
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationBrake".
        /// </summary>
        public TranslationItem ConfigurationBrake
        {
            // The brake item is independent of the three brake chopper threshold items below; each
            // has its own backing field.
            get 
            {
                return this.configurationBrake;
            }
        }
        
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationBrakeChopperThreshold30".
        /// </summary>
        public TranslationItem ConfigurationBrakeChopperThreshold30
        {
            // The three brake chopper threshold items, suffixed 30, 58 and 90, each read their own
            // field; no threshold value is calculated from the suffix in this getter.
            get
            { 
                return this.configurationBrakeChopperThreshold30;
            }
        }
        
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationBrakeChopperThreshold58".
        /// </summary>
        public TranslationItem ConfigurationBrakeChopperThreshold58
        {
            // Reads the 58 threshold field; choosing between 30, 58 and 90 is left entirely to the
            // caller.
            get
            { 
                return this.configurationBrakeChopperThreshold58;
            }
        }
        
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationBrakeChopperThreshold90".
        /// </summary>
        public TranslationItem ConfigurationBrakeChopperThreshold90
        {
            // Returns the 90 threshold field with no range or validity check.
            get
            { 
                return this.configurationBrakeChopperThreshold90;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationControllerTitle"
        /// </summary>
        public TranslationItem ConfigurationControllerTitle
        {
            // The title item and ConfigurationController just below are separate fields, so
            // changing one does not affect what the other returns.
            get
            {
                return this.configurationControllerTitle;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationController".
        /// </summary>
        public TranslationItem ConfigurationController
        {
            // Plain read of the controller field; the controller-type items that follow are
            // distinct items, not variants produced from this one.
            get
            {
                return this.configurationController;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationControllerCmmsAs".
        /// </summary>
        public TranslationItem ConfigurationControllerCmmsAs
        {
            // CmmsAs, CmmsSt and CmmdAs differ only by a few letters but are three separate
            // fields, so a typo in a caller picks the wrong text rather than failing.
            get
            {
                return this.configurationControllerCmmsAs;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationControllerCmmsSt".
        /// </summary>
        public TranslationItem ConfigurationControllerCmmsSt
        {
            // Returns the CmmsSt field; its name is one letter apart from CmmsAs above.
            get
            {
                return this.configurationControllerCmmsSt;
            }
        }
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationControllerCmmdAs".
        /// </summary>
        public TranslationItem ConfigurationControllerCmmdAs
        {
            // Returns the CmmdAs field, which is not the same field as CmmsAs despite the similar
            // name.
            get
            {
                return this.configurationControllerCmmdAs;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationExternalGearbox".
        /// </summary>
        public TranslationItem ConfigurationExternalGearbox
        {
            // ConfigurationExternalGearbox is a different item from ConfigurationExternalGear
            // further down; both exist side by side and read separate fields.
            get
            {
                return this.configurationExternalGearbox;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationExternalGearboxNone".
        /// </summary>
        public TranslationItem ConfigurationExternalGearboxNone
        {
            // The None and Special gearbox items are independent fields; nothing here links them
            // to the external gearbox heading above.
            get
            {
                return this.configurationExternalGearboxNone;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationExternalGearboxSpecial".
        /// </summary>
        public TranslationItem ConfigurationExternalGearboxSpecial
        {
            // Returns the Special gearbox field directly, with no fallback to the None item when
            // it is unset.
            get
            {
                return this.configurationExternalGearboxSpecial;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationGearbox".
        /// </summary>
        public TranslationItem ConfigurationGearbox
        {
            // The generic gearbox item is separate from both the internal and external gearbox
            // items.
            get
            {
                return this.configurationGearbox;
            }
        }
        
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationInternalGearbox".
        /// </summary>
        public TranslationItem ConfigurationInternalGearbox
        {
            // Reads the internal gearbox field; it shares no state with the external gearbox
            // fields.
            get
            {
                return this.configurationInternalGearbox;
            }
        }
                
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationLoadVoltage".
        /// </summary>
        public TranslationItem ConfigurationLoadVoltage
        {
            // ConfigurationLoadVoltage is the heading item for the 24, 48 and 72 variants below,
            // each of which reads its own field.
            get
            {
                return this.configurationLoadVoltage;
            }
        }
        
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationLoadVoltage24".
        /// </summary>
        public TranslationItem ConfigurationLoadVoltage24
        {
            // The numeric suffix is only part of the member name; this getter does not compute or
            // compare any voltage.
            get
            {
                return this.configurationLoadVoltage24;
            }
        }
        
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationLoadVoltage48".
        /// </summary>
        public TranslationItem ConfigurationLoadVoltage48
        {
            // Returns the 48 variant field without checks.
            get
            {
                return this.configurationLoadVoltage48;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationLoadVoltage72".
        /// </summary>
        public TranslationItem ConfigurationLoadVoltage72
        {
            // Last of the three load voltage variants; adding another means adding both a field
            // and a matching getter-only property.
            get
            {
                return this.configurationLoadVoltage72;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationMotorType".
        /// </summary>
        public TranslationItem ConfigurationMotorType
        {
            // Motor type text is read straight from its field; it is not related to the axis type
            // items by any code shown here.
            get
            {
                return this.configurationMotorType;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationTypeSelect".
        /// </summary>
        public TranslationItem ConfigurationTypeSelect
        {
            // TypeSelect and TypeChange are two distinct items with two distinct fields, even
            // though both concern choosing a type.
            get
            {
                return this.configurationTypeSelect;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationTypeChange".
        /// </summary>
        public TranslationItem ConfigurationTypeChange
        {
            // Returns the TypeChange field directly.
            get
            {
                return this.configurationTypeChange;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationOptionSlot".
        /// </summary>
        public TranslationItem ConfigurationOptionSlot
        {
            // ConfigurationOptionSlot is the heading item; the slot numbers, the Invalid and Empty
            // states and the module names below each have their own field.
            get
            {
                return this.configurationOptionSlot;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationOptionSlot0".
        /// </summary>
        public TranslationItem ConfigurationOptionSlot0
        {
            // Slot 0 and slot 1 are separate items; the digit is part of the name and is not used
            // as an index anywhere in this getter.
            get
            {
                return this.configurationOptionSlot0;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationOptionSlot1".
        /// </summary>
        public TranslationItem ConfigurationOptionSlot1
        {
            // Returns the slot 1 field; there is no array or lookup behind the slot items.
            get
            {
                return this.configurationOptionSlot1;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationOptionSlotInvalid".
        /// </summary>
        public TranslationItem ConfigurationOptionSlotInvalid
        {
            // The Invalid item is an ordinary field read like the others; no state is inspected to
            // decide whether a slot is invalid.
            get
            {
                return this.configurationOptionSlotInvalid;
            }
        }
        
        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationOptionSlotEmpty".
        /// </summary>
        public TranslationItem ConfigurationOptionSlotEmpty
        {
            // The Empty item is distinct from the Invalid item, so callers choose between them
            // explicitly.
            get
            {
                return this.configurationOptionSlotEmpty;
            }
        }


        /// <summary>
        /// Undocumented, unlike the slot items above it, but with the same behaviour: a getter-only
        /// wrapper returning configurationOptionSlotIOExtension.
        /// </summary>
        public TranslationItem ConfigurationOptionSlotIOExtension
        {
            get
            {
                return this.configurationOptionSlotIOExtension;
            }
        }

        /// <summary>
        /// This option-slot DeviceNet item is separate from ControlInterfaceDeviceNet and from the
        /// DeviceErrorDeviceNet items later in the file; the three prefixes lead to three different
        /// fields.
        /// </summary>
        public TranslationItem ConfigurationOptionSlotDeviceNet
        {
            get
            {
                return this.configurationOptionSlotDeviceNet;
            }
        }

        /// <summary>
        /// Likewise, this option-slot Profibus item is not the same field as
        /// ControlInterfaceProfibus or the DeviceErrorProfibus items.
        /// </summary>
        public TranslationItem ConfigurationOptionSlotProfibus
        {
            get
            {
                return this.configurationOptionSlotProfibus;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationControllerGroupBox".
        /// </summary>
        public TranslationItem ConfigurationControllerGroupBox
        {
            // The three group box items (controller, selected motor, selected axis) are
            // independent fields read the same way.
            get
            {
                return this.configurationControllerGroupBox;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationSelectedMotorGroupBox".
        /// </summary>
        public TranslationItem ConfigurationSelectedMotorGroupBox
        {
            // Returns the selected-motor group box field with no side effect.
            get
            {
                return this.configurationSelectedMotorGroupBox;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationSelectedAxisGroupBox".
        /// </summary>
        public TranslationItem ConfigurationSelectedAxisGroupBox
        {
            // Returns the selected-axis group box field; unrelated to the axis-type fields despite
            // the shared word.
            get
            {
                return this.configurationSelectedAxisGroupBox;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationExternalGear".
        /// </summary>
        public TranslationItem ConfigurationExternalGear
        {
            // Not to be confused with ConfigurationExternalGearbox above; this property reads
            // configurationExternalGear, a different field.
            get
            {
                return this.configurationExternalGear;
            }
        }

        /// <summary>
        /// Undocumented getter-only wrapper over configurationAxis1Type; it is separate from the
        /// general ConfigurationAxisType item and from the axis 2 item below.
        /// </summary>
        public TranslationItem ConfigurationAxis1Type
        {
            get
            {
                return this.configurationAxis1Type;
            }
        }
        
        /// <summary>
        /// Reads configurationAxis2Type, the counterpart of the axis 1 item; the two never share a
        /// field.
        /// </summary>
        public TranslationItem ConfigurationAxis2Type
        {
            get
            {
                return this.configurationAxis2Type;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationAxisTypeLinear".
        /// </summary>
        public TranslationItem ConfigurationAxisTypeLinear
        {
            // Linear and Rotativ are the two plain axis-type items here, each with its own field;
            // the spelling Rotativ is part of the member name and, since C# is case- and
            // spelling-sensitive, callers must use it exactly.
            get
            {
                return this.configurationAxisTypeLinear;
            }
        }

        /// <summary>
        /// This is the property for the translation item with the name "ConfigurationAxisTypeRotativ".
        /// </summary>
        public TranslationItem ConfigurationAxisTypeRotativ
        {
            // Returns the Rotativ field directly.
            get
            {
                return this.configurationAxisTypeRotativ;
            }
        }

        /// <summary>
        /// ConfigurationSubSystem and ConfigurationSubSystemText are two separate items, so a
        /// caller needing the text variant must use the Text property.
        /// </summary>
        public TranslationItem ConfigurationSubSystem
        {
            get
            {
                return this.configurationSubSystem;
            }
        }

        /// <summary>
        /// Reads configurationPartMotorCurrent with no conversion or check.
        /// </summary>
        public TranslationItem ConfigurationPartMotorCurrent
        {
            get
            {
                return this.configurationPartMotorCurrent;
            }
        }

        /// <summary>
        /// The Text variant of the subsystem item, backed by its own field rather than derived from
        /// ConfigurationSubSystem.
        /// </summary>
        public TranslationItem ConfigurationSubSystemText
        {
            get 
            {
                return this.configurationSubSystemText;
            }
        }

        /// <summary>
        /// The parallel mount items come in three forms (CheckBox, plain and Present), each backed
        /// by a separate field.
        /// </summary>
        public TranslationItem ConfigurationParallelMountCheckBox
        {
            get
            {
                return this.configurationParallelMountCheckBox;
            }
        }

        /// <summary>
        /// Returns the plain parallel mount field, independent of the check box and present items
        /// around it.
        /// </summary>
        public TranslationItem ConfigurationParallelMount
        {
            get
            {
                return this.configurationParallelMount;
            }
        }

        /// <summary>
        /// Reads the Present field; no check of any mounting state happens here.
        /// </summary>
        public TranslationItem ConfigurationParallelMountPresent
        {
            get
            {
                return this.configurationParallelMountPresent;
            }
        }

        /// <summary>
        /// Position range text is a plain field read; no range is calculated in this getter.
        /// </summary>
        public TranslationItem ConfigurationPositionRange
        {
            get
            {
                return this.configurationPositionRange;
            }
        }

        /// <summary>
        /// ConfigurationSwitchType is the heading item for the Closed and Open variants that
        /// follow.
        /// </summary>
        public TranslationItem ConfigurationSwitchType
        {
            get
            {
                return this.configurationSwitchType;
            }
        }

        /// <summary>
        /// Closed and Open are distinct fields; nothing here chooses one from the other.
        /// </summary>
        public TranslationItem ConfigurationSwitchTypeClosed
        {
            get
            {
                return this.configurationSwitchTypeClosed;
            }
        }

        /// <summary>
        /// Returns the Open variant field directly.
        /// </summary>
        public TranslationItem ConfigurationSwitchTypeOpen
        {
            get
            {
                return this.configurationSwitchTypeOpen;
            }
        }

        /// <summary>
        /// Working stroke text is read from its field with no computation of any stroke value.
        /// </summary>
        public TranslationItem ConfigurationWorkingStroke
        {
            get
            {
                return this.configurationWorkingStroke;
            }
        }

        /// <summary>
        /// Start of the per-family items; each family name as it stands selects its own field, and
        /// ConfigurationAxisFamily above remains a separate heading item.
        /// </summary>
        public TranslationItem ConfigurationAxisFamilyEGC
        {
            get
            {
                return this.configurationAxisFamilyEGC;
            }
        }

        /// <summary>
        /// Returns the EGSx family field; the lowercase x is part of the member name.
        /// </summary>
        public TranslationItem ConfigurationAxisFamilyEGSx
        {
            get
            {
                return this.configurationAxisFamilyEGSx;
            }
        }

        /// <summary>
        /// The DGEZR family item is separate from ConfigurationAxisTypeDGEZR further down; one name
        /// appears in both the family and the type group with different fields.
        /// </summary>
        public TranslationItem ConfigurationAxisFamilyDGEZR
        {
            get
            {
                return this.configurationAxisFamilyDGEZR;
            }
        }

        /// <summary>
        /// Same split applies to DGESP: this family field differs from the
        /// ConfigurationAxisTypeDGESP field.
        /// </summary>
        public TranslationItem ConfigurationAxisFamilyDGESP
        {
            get
            {
                return this.configurationAxisFamilyDGESP;
            }
        }

        /// <summary>
        /// Returns the DGEA family field.
        /// </summary>
        public TranslationItem ConfigurationAxisFamilyDGEA
        {
            get
            {
                return this.configurationAxisFamilyDGEA;
            }
        }

        /// <summary>
        /// The DMES family item and ConfigurationAxisTypeDMES are again two different fields.
        /// </summary>
        public TranslationItem ConfigurationAxisFamilyDMES
        {
            get
            {
                return this.configurationAxisFamilyDMES;
            }
        }

        /// <summary>
        /// Returns the DNCE family field; the DNCE type items (BS, LS) read their own fields.
        /// </summary>
        public TranslationItem ConfigurationAxisFamilyDNCE
        {
            get
            {
                return this.configurationAxisFamilyDNCE;
            }
        }

        /// <summary>
        /// The custom axes family item is distinct from the two CustomerSpecified type items below.
        /// </summary>
        public TranslationItem ConfigurationAxisFamilyCustomAxes
        {
            get
            {
                return this.configurationAxisFamilyCustomAxes;
            }
        }

        /// <summary>
        /// Returns the ExMB family field as named.
        /// </summary>
        public TranslationItem ConfigurationAxisFamilyExMB
        {
            get
            {
                return this.configurationAxisFamilyExMB;
            }
        }

        /// <summary>
        /// The ELGR family item is separate from the ELGR GF and KF type items near the end of the
        /// type group.
        /// </summary>
        public TranslationItem ConfigurationAxisFamilyELGR
        {
            get
            {
                return this.configurationAxisFamilyELGR;
            }
        }

        /// <summary>
        /// Start of the per-type items; each reads a field of the same name with a lowercase first
        /// letter, with no lookup by family.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDGEAZRWx
        {
            get
            {
                return this.configurationAxisTypeDGEAZRWx;
            }
        }

        /// <summary>
        /// Returns the DGEAZRGxx type field; its name differs from DGEAZRWx only after the DGEAZR
        /// prefix.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDGEAZRGxx
        {
            get
            {
                return this.configurationAxisTypeDGEAZRGxx;
            }
        }

        /// <summary>
        /// CustomerSpecifiedLinear and CustomerSpecifiedRotation are two separate type items backed
        /// by separate fields.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeCustomerSpecifiedLinear
        {
            get
            {
                return this.configurationAxisTypeCustomerSpecifiedLinear;
            }
        }

        /// <summary>
        /// Returns the CustomerSpecifiedRotation field directly.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeCustomerSpecifiedRotation
        {
            get
            {
                return this.configurationAxisTypeCustomerSpecifiedRotation;
            }
        }

        /// <summary>
        /// The DNCE type items BS and LS read separate fields.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDNCEBS
        {
            get
            {
                return this.configurationAxisTypeDNCEBS;
            }
        }
         
        /// <summary>
        /// Returns the DNCELS field.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDNCELS
        {
            get
            {
                return this.configurationAxisTypeDNCELS;
            }
        }

        /// <summary>
        /// Returns the DGELAC type field as named.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDGELAC
        {
            get
            {
                return this.configurationAxisTypeDGELAC;
            }
        }

        /// <summary>
        /// The DMES type item is distinct from both the DMES family item and the DMESGF and DMESKF
        /// type items just below.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDMES
        {
            get
            {
                return this.configurationAxisTypeDMES;
            }
        }
        
        /// <summary>
        /// Returns the DMESGF field, a different item from DMESKF.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDMESGF
        {
            get
            {
                return this.configurationAxisTypeDMESGF;
            }
        }

        /// <summary>
        /// Returns the DMESKF field.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDMESKF
        {
            get
            {
                return this.configurationAxisTypeDMESKF;
            }
        }

        /// <summary>
        /// The EGSA, EGSK, EGSP and EGSL type items are four separate fields, unrelated in code to
        /// the EGSx family item.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeEGSA
        {
            get
            {
                return this.configurationAxisTypeEGSA;
            }
        }

        /// <summary>
        /// Returns the EGSK type field.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeEGSK
        {
            get
            {
                return this.configurationAxisTypeEGSK;
            }
        }

        /// <summary>
        /// Returns the EGSP type field.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeEGSP
        {
            get
            {
                return this.configurationAxisTypeEGSP;
            }
        }

        /// <summary>
        /// Returns the EGSL type field.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeEGSL
        {
            get
            {
                return this.configurationAxisTypeEGSL;
            }
        }

        /// <summary>
        /// EHMBLinear and EHMB are separate type items; the Linear suffix selects a different
        /// field, not a mode of the same one.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeEHMBLinear
        {
            get
            {
                return this.configurationAxisTypeEHMBLinear;
            }
        }

        /// <summary>
        /// Returns the plain EHMB type field.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeEHMB
        {
            get
            {
                return this.configurationAxisTypeEHMB;
            }
        }

        /// <summary>
        /// Returns the ERMB type field.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeERMB
        {
            get
            {
                return this.configurationAxisTypeERMB;
            }
        }

        /// <summary>
        /// Returns the PasimLinearMotor type field with no check.
        /// </summary>
        public TranslationItem ConfigurationAxisTypePasimLinearMotor
        {
            get
            {
                return this.configurationAxisTypePasimLinearMotor;
            }
        }

        /// <summary>
        /// The DGESP type item, distinct from the DGESP family item and from the KF and HD variants
        /// that follow.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDGESP
        {
            get
            {
                return this.configurationAxisTypeDGESP;
            }
        }

        /// <summary>
        /// Returns the DGESPKF field.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDGESPKF
        {
            get
            {
                return this.configurationAxisTypeDGESPKF;
            }
        }

        /// <summary>
        /// The HD18, HD25 and HD40 variants each have their own field; the digits are only part of
        /// the names.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDGESPHD18
        {
            get
            {
                return this.configurationAxisTypeDGESPHD18;
            }
        }

        /// <summary>
        /// Returns the DGESPHD25 field.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDGESPHD25
        {
            get
            {
                return this.configurationAxisTypeDGESPHD25;
            }
        }

        /// <summary>
        /// Returns the DGESPHD40 field.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDGESPHD40
        {
            get
            {
                return this.configurationAxisTypeDGESPHD40;
            }
        }

        /// <summary>
        /// EGCBS and EGCTB are separate type items under the EGC name, each reading its own field.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeEGCBS
        {
            get
            {
                return this.configurationAxisTypeEGCBS;
            }
        }

        /// <summary>
        /// Returns the EGCTB field.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeEGCTB
        {
            get
            {
                return this.configurationAxisTypeEGCTB;
            }
        }

        /// <summary>
        /// The DGEZR type variants RF, KF, HD18, HD25 and HD40 and the plain DGEZR type each read a
        /// separate field.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDGEZRRF
        {
            get
            {
                return this.configurationAxisTypeDGEZRRF;
            }
        }

        /// <summary>
        /// Returns the DGEZRKF field.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDGEZRKF
        {
            get
            {
                return this.configurationAxisTypeDGEZRKF;
            }
        }

        /// <summary>
        /// Returns the DGEZRHD18 field.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDGEZRHD18
        {
            get
            {
                return this.configurationAxisTypeDGEZRHD18;
            }
        }

        /// <summary>
        /// Returns the DGEZRHD25 field.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDGEZRHD25
        {
            get
            {
                return this.configurationAxisTypeDGEZRHD25;
            }
        }

        /// <summary>
        /// Returns the DGEZRHD40 field.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDGEZRHD40
        {
            get
            {
                return this.configurationAxisTypeDGEZRHD40;
            }
        }

        /// <summary>
        /// The plain DGEZR type item, not the same field as ConfigurationAxisFamilyDGEZR.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeDGEZR
        {
            get
            {
                return this.configurationAxisTypeDGEZR;
            }
        }

        /// <summary>
        /// ELGRGF and ELGRKF are the two ELGR type items, separate from the ELGR family item.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeELGRGF
        {
            get
            {
                return this.configurationAxisTypeELGRGF;
            }
        }

        /// <summary>
        /// Returns the ELGRKF field; last of the configuration items in this file.
        /// </summary>
        public TranslationItem ConfigurationAxisTypeELGRKF
        {
            get
            {
                // Nothing follows in the configuration group; new configuration items need both a
                // field and a getter-only property like this one.
                return this.configurationAxisTypeELGRKF;
            }
        }

        /*---------------------------------------------------------------------*/
        public TranslationItem ControlInterfaceAnalogInput
        {
            // From here on each getter is written on one line; behaviour is the same as the
            // expanded getters above, a direct field read with no setter.
            get { return this.controlInterfaceAnalogInput; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControlInterfaceCanOpen
        {
            // The CanOpen control interface item is separate from the
            // DeviceErrorCanOpenCommunication and other CAN device-error items.
            get { return this.controlInterfaceCanOpen; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControlInterfaceDeviceNet
        {
            // The third distinct DeviceNet item in this file, after the option-slot one; it reads
            // its own field.
            get { return this.controlInterfaceDeviceNet; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControlInterfaceDigitalIO
        {
            // Returns the digital I/O control interface field.
            get { return this.controlInterfaceDigitalIO; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControlInterfaceDriveBus
        {
            // Returns the drive bus control interface field.
            get { return this.controlInterfaceDriveBus; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControlInterfaceProfibus
        {
            // Control interface Profibus item, separate from the option-slot Profibus item and the
            // Profibus device errors.
            get { return this.controlInterfaceProfibus; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControlInterfaceRS485
        {
            // Returns the RS485 control interface field; the device error for RS485 communication
            // is a different item.
            get { return this.controlInterfaceRS485; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControlInterfaceSynchronisation
        {
            // Note the Control prefix here versus Controller on the next property:
            // ControlInterfaceSynchronisation and ControllerInterfaceSynchronisation are two
            // different fields, and one missing word in a caller picks the wrong text.
            get { return this.controlInterfaceSynchronisation; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerInterfaceEncoderEmulation
        {
            // The Controller-prefixed interface items start here and read fields named with the
            // same controller prefix.
            get { return this.controllerInterfaceEncoderEmulation; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerInterfaceSynchronisation
        {
            // The Controller-prefixed synchronisation item, not the
            // ControlInterfaceSynchronisation one above.
            get { return this.controllerInterfaceSynchronisation; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerInterfaceSynchronisationGear
        {
            // The synchronisation sub-items (gear, group headings, zero pulse, input, increments,
            // direction, signal form) each read their own field; none is derived from the
            // synchronisation heading item.
            get { return this.controllerInterfaceSynchronisationGear; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerInterfaceSynchronisationGroupEncoderData
        {
            // Returns the encoder data group heading field.
            get { return this.controllerInterfaceSynchronisationGroupEncoderData; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerInterfaceSynchronisationGroupOptions
        {
            // Returns the options group heading field.
            get { return this.controllerInterfaceSynchronisationGroupOptions; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerInterfaceSynchronisationIgnoreZeroPulse
        {
            // IgnoreZeroPulse and SuppressZeroPulse are separate items with separate fields.
            get { return this.controllerInterfaceSynchronisationIgnoreZeroPulse; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerInterfaceSynchronisationInput
        {
            // The Input item is the heading for the Digital and X10 input variants below.
            get { return this.controllerInterfaceSynchronisationInput; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerInterfaceSynchronisationInputDigital
        {
            // Returns the digital input variant field.
            get { return this.controllerInterfaceSynchronisationInputDigital; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerInterfaceSynchronisationInputX10
        {
            // Returns the X10 input variant field; X10 is part of the member name as it stands.
            get { return this.controllerInterfaceSynchronisationInputX10; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerInterfaceSynchronisationNumberOfIncrements
        {
            // Returns the number-of-increments text field; no increment count is computed here.
            get { return this.controllerInterfaceSynchronisationNumberOfIncrements; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerInterfaceSynchronisationReversalOfDirection
        {
            // Returns the reversal-of-direction text field.
            get { return this.controllerInterfaceSynchronisationReversalOfDirection; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerInterfaceSynchronisationSignalForm
        {
            // Returns the signal form text field.
            get { return this.controllerInterfaceSynchronisationSignalForm; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerInterfaceSynchronisationSuppressZeroPulse
        {
            // Counterpart of IgnoreZeroPulse, backed by its own field.
            get { return this.controllerInterfaceSynchronisationSuppressZeroPulse; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerMessagesError
        {
            // The controller message items (error, ignore, number, reaction, controlled and
            // immediate stop, warning) are independent fields read one-to-one.
            get { return this.controllerMessagesError; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerMessagesIgnore
        {
            // Returns the ignore message field.
            get { return this.controllerMessagesIgnore; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerMessagesNumber
        {
            // Returns the message number label field; no number is formatted here.
            get { return this.controllerMessagesNumber; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerMessagesReaction
        {
            // Returns the reaction label field.
            get { return this.controllerMessagesReaction; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerMessagesStopControlled
        {
            // StopControlled and StopImmediate are two separate items.
            get { return this.controllerMessagesStopControlled; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerMessagesStopImmediate
        {
            // Returns the immediate stop field.
            get { return this.controllerMessagesStopImmediate; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerMessagesWarning
        {
            // Returns the warning field, distinct from the error field above.
            get { return this.controllerMessagesWarning; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerOnline
        {
            // Online, offline info and unknown are three separate controller state items; no state
            // is checked when reading them.
            get { return this.controllerOnline; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerOfflineInfo
        {
            // Returns the offline info field.
            get { return this.controllerOfflineInfo; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerUnknown
        {
            // Returns the unknown controller field.
            get { return this.controllerUnknown; }
        }

        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerPositionSetTablePositionList
        {
            // The position list and profile list items are separate fields under the same position
            // set table prefix.
            get { return this.controllerPositionSetTablePositionList; }
        }

        /*---------------------------------------------------------------------*/
        public TranslationItem ControllerPositionSetTableProfileList
        {
            // Returns the profile list field.
            get { return this.controllerPositionSetTableProfileList; }
        }

        /*---------------------------------------------------------------------*/
        public TranslationItem CourseProgramCommandEndOfProgram
        {
            // The course program command items each read their own field; none is chosen by a
            // command code in this getter.
            get { return this.courseProgramCommandEndOfProgram; }
        }

        /*---------------------------------------------------------------------*/
        public TranslationItem CourseProgramCommandFallingNext
        {
            // FallingNext and FallingNextImmediate are distinct items, as are the RisingNext pair
            // below.
            get { return this.courseProgramCommandFallingNext; }
        }

        /*---------------------------------------------------------------------*/
        public TranslationItem CourseProgramCommandFallingNextImmediate
        {
            // Returns the immediate falling-edge command field.
            get { return this.courseProgramCommandFallingNextImmediate; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem CourseProgramCommandHalt
        {
            // Returns the halt command field.
            get { return this.courseProgramCommandHalt; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem CourseProgramCommandMotionComplete
        {
            // Returns the motion complete command field.
            get { return this.courseProgramCommandMotionComplete; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem CourseProgramCommandRisingNext
        {
            // Rising counterpart of FallingNext, backed by its own field.
            get { return this.courseProgramCommandRisingNext; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem CourseProgramCommandRisingNextImmediate
        {
            // Returns the immediate rising-edge command field.
            get { return this.courseProgramCommandRisingNextImmediate; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem CourseProgramCommandTime
        {
            // Returns the time command field; no time value is involved in reading it.
            get { return this.courseProgramCommandTime; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem CourseProgramNext1
        {
            // CourseProgramNext1 and CourseProgramNext2 are separate items; the digit is part of
            // the name, not an index.
            get { return this.courseProgramNext1; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem CourseProgramNext2
        {
            // Returns the Next2 field.
            get { return this.courseProgramNext2; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DefaultValues
        {
            // DefaultValues and DefaultValuesMotor are two separate items; reading them returns
            // texts, not default values themselves.
            get { return this.defaultValues; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DefaultValuesMotor
        {
            // Returns the motor default values field.
            get { return this.defaultValuesMotor; }
        }

        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorArithmetic
        {
            // Start of the device error items; each returns its own field, and no error code is
            // mapped to an item anywhere in these getters.
            get { return this.deviceErrorArithmetic; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorGeneralCanError
        {
            // The CAN-related device errors (general, bus offline, CANopen communication,
            // interpolator) are four separate fields.
            get { return this.deviceErrorGeneralCanError; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorCanBusOffline
        {
            // Returns the CAN bus offline error field.
            get { return this.deviceErrorCanBusOffline; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorCanOpenCommunication
        {
            // Returns the CANopen communication error field, distinct from the CanOpen control
            // interface item.
            get { return this.deviceErrorCanOpenCommunication; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorCanInterpolator
        {
            // Returns the CAN interpolator error field.
            get { return this.deviceErrorCanInterpolator; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorCarrierMalfunction
        {
            // Returns the carrier malfunction error field.
            get { return this.deviceErrorCarrierMalfunction; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorChecksum
        {
            // Returns the checksum error field.
            get { return this.deviceErrorChecksum; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorCommunicationSincosRs485
        {
            // Returns the SinCos RS485 communication error field.
            get { return this.deviceErrorCommunicationSincosRs485; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorCourseProgramInvalidBranch
        {
            // InvalidBranch and UnknownCommand are separate course program error items.
            get { return this.deviceErrorCourseProgramInvalidBranch; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorCourseProgramUnknownCommand
        {
            // Returns the unknown command error field.
            get { return this.deviceErrorCourseProgramUnknownCommand; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorCurrentMeasuring
        {
            // Returns the current measuring error field.
            get { return this.deviceErrorCurrentMeasuring; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorDeviceNetCommunication
        {
            // The three DeviceNet device errors (communication, initialization, piggy) read
            // separate fields.
            get { return this.deviceErrorDeviceNetCommunication; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorDeviceNetInitialization
        {
            // Returns the DeviceNet initialization error field.
            get { return this.deviceErrorDeviceNetInitialization; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorDeviceNetPiggy
        {
            // Returns the DeviceNet piggy error field.
            get { return this.deviceErrorDeviceNetPiggy; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorEncoderSupply
        {
            // Returns the encoder supply error field.
            get { return this.deviceErrorEncoderSupply; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorFollowing
        {
            // Returns the following error field.
            get { return this.deviceErrorFollowing; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorI2tController100
        {
            // The controller and motor I2t items are separate fields; the 100 in the name is not
            // evaluated here.
            get { return this.deviceErrorI2tController100; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorI2tMotor100
        {
            // Returns the motor I2t error field.
            get { return this.deviceErrorI2tMotor100; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorIllegalInterrupt
        {
            // Returns the illegal interrupt error field.
            get { return this.deviceErrorIllegalInterrupt; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorInitialization
        {
            // Returns the general initialization error field, separate from the DeviceNet and
            // memory card initialization items.
            get { return this.deviceErrorInitialization; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorInternalSupply12V
        {
            // The internal supply errors for 12V, 24V and 5V each read their own field.
            get { return this.deviceErrorInternalSupply12V; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorInternalSupply24V
        {
            // Returns the 24V internal supply error field.
            get { return this.deviceErrorInternalSupply24V; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorInternalSupply5V
        {
            // Returns the 5V internal supply error field.
            get { return this.deviceErrorInternalSupply5V; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorLimitSwitchBoth
        {
            // Both, Negative and Positive limit switch errors are three distinct items.
            get { return this.deviceErrorLimitSwitchBoth; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorLimitSwitchNegative
        {
            // Returns the negative limit switch error field.
            get { return this.deviceErrorLimitSwitchNegative; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorLimitSwitchPositive
        {
            // Returns the positive limit switch error field, separate from the software limit
            // items below.
            get { return this.deviceErrorLimitSwitchPositive; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorLoadingTimeLink
        {
            // Returns the loading time link error field.
            get { return this.deviceErrorLoadingTimeLink; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorMemoryCardFull
        {
            // The memory card errors (full, init, missing, parameter set) are four independent
            // fields.
            get { return this.deviceErrorMemoryCardFull; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorMemoryCardInit
        {
            // Returns the memory card init error field.
            get { return this.deviceErrorMemoryCardInit; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorMemoryCardMissing
        {
            // Returns the memory card missing error field.
            get { return this.deviceErrorMemoryCardMissing; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorMemoryCardParameterSet
        {
            // Returns the memory card parameter set error field.
            get { return this.deviceErrorMemoryCardParameterSet; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorMotorIdentification
        {
            // Returns the motor identification error field.
            get { return this.deviceErrorMotorIdentification; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorOperation
        {
            // Returns the operation error field.
            get { return this.deviceErrorOperation; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorOverCurrentIntermediateCircuit
        {
            // Over-current and over-voltage in the intermediate circuit are separate error items.
            get { return this.deviceErrorOverCurrentIntermediateCircuit; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorOverheatingMotor
        {
            // Returns the motor overheating error field.
            get { return this.deviceErrorOverheatingMotor; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorOverVoltageIntermediateCircuit
        {
            // Returns the intermediate circuit over-voltage error field.
            get { return this.deviceErrorOverVoltageIntermediateCircuit; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorPolarWheelAngleMonitoring
        {
            // Returns the polar wheel angle monitoring error field.
            get { return this.deviceErrorPolarWheelAngleMonitoring; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorPositionPreComputation
        {
            // PositionPreComputation and PositionSet are separate error items.
            get { return this.deviceErrorPositionPreComputation; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorPositionSet
        {
            // Returns the position set error field.
            get { return this.deviceErrorPositionSet; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorPowerSupplyOnControllerEnable
        {
            // Returns the power supply on controller enable error field.
            get { return this.deviceErrorPowerSupplyOnControllerEnable; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorProfibusCommunication
        {
            // The Profibus communication and piggy errors are two fields, separate from the
            // Profibus interface and option-slot items.
            get { return this.deviceErrorProfibusCommunication; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorProfibusPiggy
        {
            // Returns the Profibus piggy error field.
            get { return this.deviceErrorProfibusPiggy; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorProgramExecution
        {
            // Returns the program execution error field.
            get { return this.deviceErrorProgramExecution; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorRs232Communication
        {
            // Returns the RS232 communication error field.
            get { return this.deviceErrorRs232Communication; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorSoftwarelimitNegative
        {
            // The Softwarelimit items use a lowercase l in their names; since C# is
            // case-sensitive, callers must match that spelling exactly.
            get { return this.deviceErrorSoftwarelimitNegative; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorSoftwarelimitPositive
        {
            // Returns the positive software limit error field.
            get { return this.deviceErrorSoftwarelimitPositive; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorStackOverflow
        {
            // Returns the stack overflow error field; reading it is an ordinary field access like
            // every other getter here.
            get { return this.deviceErrorStackOverflow; }
        }
        /*---------------------------------------------------------------------*/
        public TranslationItem DeviceErrorTargetPositionBehindSoftwarelimitNegative
        {
            // Separate from DeviceErrorSoftwarelimitNegative above; it reads its own field and is
            // the last item of this region.
            get { return this.deviceErrorTargetPositionBehindSoftwarelimitNegative; }
        }
    
        #endregion
    }
}
