/*
 * Flags configuration variables whose values collide by putting each candidate variable into a
 * table keyed by its value or a derived name, then marking every variable that shares a non-empty
 * key as invalid. The abstract DuplicatesValidator runs the evaluation: Recalc has a subclass fill
 * the table through AddVariable, then calls SetValid or SetInvalid on each DuplicatesValidator
 * attached to the listed variables. NameValidator keys signal, device and axis names along with
 * the suffixed names they imply, and CopDeviceAddressValidator keys enabled devices by CAN ID.
 * OptionCardAddressValidator works on its own, grouping option cards by type and then by address.
 * Recalculation runs when a validator's link is set, and for DuplicatesValidator also on a
 * language change or on a value change of a registered dependency.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Managers
{
    /// <summary>
    /// A single instance's Recalc rebuilds the whole table and updates the validators of all listed
    /// variables, not only the variable this instance is linked to.
    /// </summary>
    abstract class DuplicatesValidator : ValidatorBase
    {
        /// <summary>
        /// Gives access to the translation table and to the variable tree read in FillTable; Recalc
        /// does nothing while it is null.
        /// </summary>
        private IEditorServiceProvider serviceProvider;

        /// <summary>
        /// A translation ID that SetInvalid passes to Translate on each call, so the shown text
        /// follows the current language.
        /// </summary>
        private string validationMessage;

        protected IEditorServiceProvider ServiceProvider
        {
            get
            {
                return serviceProvider;
            }
        }

        public DuplicatesValidator(IEditorServiceProvider serviceProvider, string validationMessage)
        {
            this.serviceProvider = serviceProvider;
            this.validationMessage = validationMessage;
            // A language change reruns Recalc, which calls SetInvalid again and so retranslates
            // the message of every invalid variable.
            serviceProvider.TransTable.LanguageChanged += TransTable_LanguageChanged;
        }

        /// <summary>
        /// Rechecks as soon as the validator is attached, so its state is current before any change
        /// event arrives.
        /// </summary>
        protected override void OnLinkSet(Variable oldLink, Variable newLink)
        {
            base.OnLinkSet(oldLink, newLink);

            Recalc();
        }

        public void SetValid()
        {
            SetMessage(String.Empty);
            this.Value = true;
        }

        public void SetInvalid()
        {
            SetMessage(serviceProvider.TransTable.Translate(validationMessage));
            this.Value = false;
        }

        public override void Recalc()
        {
            if (serviceProvider != null)
            {
                // A fresh table is built on every run; 1024 is only the starting capacity.
                Hashtable table = new Hashtable(1024);

                FillTable(table);
                EvaluateEntries(table);
            }
        }

        /// <summary>
        /// Subclasses add each variable to check by the string that must be unique; a variable
        /// added under an empty key is never reported as a duplicate.
        /// </summary>
        protected abstract void FillTable(Hashtable table);

        /// <summary>
        /// After this call, any value change of the given variable triggers a full Recalc.
        /// </summary>
        public void AddVariableDependency(Variable dependency)
        {
            dependency.ValueChanged += Dependency_ValueChanged;
        }

        /// <summary>
        /// The first use of a key creates its list and later uses append to it, so the list's Count
        /// is how many entries claim that key. One variable may be listed under several keys, for
        /// example an axis "X" under both "X" and "X_stat".
        /// </summary>
        protected static void AddVariable(Hashtable table, string name, Variable var)
        {
            ArrayList list;

            if (!table.ContainsKey(name))
            {
                list = new ArrayList();
                
                table.Add(name, list);
            }
            else
            {
                list = (ArrayList)table[name];
            }

            list.Add(var);
       }

        /// <summary>
        /// Invalid wins whatever order the Hashtable yields: a variable in any group of two or more
        /// is recorded in evaluatedVars, so a later group where it stands alone skips it, and if
        /// the lone group comes first, its SetValid is overwritten by SetInvalid later. Each list
        /// item must be a SimpleVar, because the foreach casts it.
        /// </summary>
        private static void EvaluateEntries(Hashtable table)
        {
            // Full names of variables already invalidated during this run.
            Hashtable evaluatedVars = new Hashtable();
            
            foreach (DictionaryEntry entry in table)
            {
                ArrayList list = (ArrayList)entry.Value;

                // An empty key is exempt from the duplicate check, so blank names and disabled
                // devices never count as collisions.
                if ((list.Count > 1) && (((string)entry.Key).Length > 0))
                {
                    foreach (SimpleVar var in list)
                    {
                        string fullName = var.FullName;

                        // Skips variables that have no validators, and variables already
                        // invalidated through another key.
                        if ((var.Validators != null) && !evaluatedVars.ContainsKey(fullName))
                        {
                            bool isInvalidated = false;
                            
                            foreach (ValidatorBase varValidator in var.Validators)
                            {
                                // Every DuplicatesValidator on the variable is changed, whatever
                                // its subclass, while other kinds of validator are left alone.
                                DuplicatesValidator duplicatesValidator = varValidator as DuplicatesValidator;

                                if (duplicatesValidator != null)
                                {
                                    // NOTE: we've got to call this here because our Value change event is already
                                    // processed in this case.
                                    duplicatesValidator.SetInvalid();
                                    isInvalidated = true;
                                }
                            }

                            // A variable is recorded only when a DuplicatesValidator was actually
                            // found on it.
                            if (isInvalidated)
                            {
                              evaluatedVars.Add(fullName, null);
                            }
                        }
                    }
                }
                else
                {
                    // Single-entry keys, and the empty key with any number of entries, reset their
                    // variables to valid unless an earlier group already invalidated them.
                    foreach (SimpleVar var in list)
                    {
						string fullName = var.FullName;

						if ((var.Validators != null) && !evaluatedVars.ContainsKey(fullName))
                        {
                            foreach (ValidatorBase varValidator in var.Validators)
                            {
                                DuplicatesValidator duplicatesValidator = varValidator as DuplicatesValidator;

                                if (duplicatesValidator != null)
                                {
                                    duplicatesValidator.SetValid();
                                }
                            }
                        }
                    }
                }
            }
        }

        private void TransTable_LanguageChanged(object sender, EventArgs e)
        {
            Recalc();
        }

        private void Dependency_ValueChanged(object sender, EventArgs e)
        {
            Recalc();
        }
    }

    /// <summary>
    /// Keeps names unique across option cards, their IO, analog and encoder channels, peripheral
    /// devices and their cyclic IOs, and all axes, counting the suffixed names each entry implies.
    /// </summary>
    class NameValidator : DuplicatesValidator
    {
        public NameValidator(IEditorServiceProvider serviceProvider) : base(serviceProvider, TranslationAccess.GetTranslations(serviceProvider).ValidationMessageSignalNameMultipleUsage.ID)
        {
        }

        protected override void FillTable(Hashtable table)
        {
            foreach (CMXRC2VarsT.ITypeCardT card in VariableAccess.GetVariables(ServiceProvider).Cmxr.Configuration.OptionCards)
            {
                AddVariable(table, card.Name.Value, card.Name);

                foreach (CMXRC2VarsT.TypeCardT.IoT.NameListT.IEntryT name in card.Io.NameList)
                {
                    string nameString = name.Name.Value;

                    // An empty name still goes in, under the empty key, so EvaluateEntries resets
                    // it to valid.
                    AddVariable(table, nameString, name.Name);

                    if (nameString.Length > 0)
                    {
                        // An IO named "Valve" also claims "Valve_stat" and "Valve_parInt", so it
                        // collides with any other entry that has or derives either name.
                        AddVariable(table, nameString + "_stat", name.Name);
                        AddVariable(table, nameString + "_parInt", name.Name);
                    }
                }

                foreach (CMXRC2VarsT.TypeCardT.AnalogCurrentT.ConfigListT.IEntryT name in card.AnalogCurrent.ConfigList)
                {
                    string nameString = name.Name.Value;

                    AddVariable(table, nameString, name.Name);

                    if (nameString.Length > 0)
                    {
                        AddVariable(table, nameString + "_stat", name.Name);
                    }
                }

                foreach (CMXRC2VarsT.TypeCardT.AnalogVoltageT.ConfigListT.IEntryT name in card.AnalogVoltage.ConfigList)
                {
                    string nameString = name.Name.Value;

                    AddVariable(table, nameString, name.Name);

                    if (nameString.Length > 0)
                    {
                        AddVariable(table, nameString + "_stat", name.Name);
                    }
                }

                foreach (CMXRC2VarsT.TypeCardT.EncoderT.EncoderListT.IEntryT name in card.Encoder.EncoderList)
                {
                    string nameString = name.Name.Value;

                    AddVariable(table, nameString, name.Name);
                        
                    if (nameString.Length > 0)
                    {
                        // Besides its own name, an encoder claims four suffixed names.
                        AddVariable(table, nameString + "_vel", name.Name);
                        AddVariable(table, nameString + "_stat", name.Name);
                        AddVariable(table, nameString + "_zeroData", name.Name);
                        AddVariable(table, nameString + "_param", name.Name);
                    }
                }
            }

            foreach (CMXRC2VarsT.ITypeDeviceListEntryT device in VariableAccess.GetVariables(ServiceProvider).Cmxr.Peripheral.DeviceList)
            {
                string nameString = device.DeviceName.Value;

                AddVariable(table, nameString, device.DeviceName);

                if (nameString.Length > 0)
                {
                    AddVariable(table, nameString + "_copd", device.DeviceName);
                    AddVariable(table, nameString + "_stat", device.DeviceName);
                }

                // A device's IO names are checked only when the device's type is CyclicIO and the
                // device has a non-empty name.
                bool isCyclicIo = ((nameString.Length > 0) && (device.Type.Value == CMXRC2VarsT.PeripheralDeviceTypeEnum.CyclicIO));

                foreach (CMXRC2VarsT.TypeDeviceListEntryT.CyclicIOsT.IOT.IItemT io in device.CyclicIOs.IO)
                {
                    // Otherwise the IO is listed under the empty key and so is always reset to
                    // valid.
                    string ioName = isCyclicIo ? io.Name.Value : String.Empty;

                    AddVariable(table, ioName, io.Name);

                    if (ioName.Length > 0)
                    {
                        AddVariable(table, ioName + "_stat", io.Name);
                    }
                }
            }

            // All three axis groups share one table with everything above, so an axis name can
            // collide with a card, signal or device name.
            CollectAxisNames(table, VariableAccess.GetVariables(ServiceProvider).Cmxr.AxisLink.MainAxes);
            CollectAxisNames(table, VariableAccess.GetVariables(ServiceProvider).Cmxr.AxisLink.WristAxes);
            CollectAxisNames(table, VariableAccess.GetVariables(ServiceProvider).Cmxr.AxisLink.AuxiliaryAxes);
        }

        /// <summary>
        /// Each non-empty axis name claims six suffixed names; for an axis "A1" these are A1_copd,
        /// A1_control, A1_stat, A1_state, A1_actValue and A1_setValue.
        /// </summary>
        private void CollectAxisNames(Hashtable table, IEnumerable axisList)
        {
            foreach (CMXRC2VarsT.ITypeAxisParametersT axis in axisList)
            {
                string nameString = axis.Name.Value;

                AddVariable(table, nameString, axis.Name);
                if (nameString.Length > 0)
                {
                    AddVariable(table, nameString + "_copd", axis.Name);
                    AddVariable(table, nameString + "_control", axis.Name);
                    AddVariable(table, nameString + "_stat", axis.Name);
                    AddVariable(table, nameString + "_state", axis.Name);
                    AddVariable(table, nameString + "_actValue", axis.Name);
                    AddVariable(table, nameString + "_setValue", axis.Name);
                }
            }
        }
    }

    class CopDeviceAddressValidator : DuplicatesValidator
    {
        public CopDeviceAddressValidator(IEditorServiceProvider serviceProvider) : base(serviceProvider, TranslationAccess.GetTranslations(serviceProvider).ValidationMessageCopDeviceDuplicateCanID.ID)
        {
        }

        protected override void FillTable(Hashtable table)
        {
            foreach (CMXRC2VarsT.ITypeDeviceListEntryT device in VariableAccess.GetVariables(ServiceProvider).Cmxr.Peripheral.DeviceList)
            {
                // The invariant culture makes the key a plain decimal string; two enabled devices
                // with CAN ID 5 both land under "5" and are both marked invalid.
                string nameString = device.CANID.Value.ToString(CultureInfo.InvariantCulture);

                // A device with DisplayEnable false gets the empty key, so it is always reset to
                // valid and never clashes with another device.
                if (!device.DisplayEnable.Value)
                {
                    nameString = String.Empty;
                }

                AddVariable(table, nameString, device.CANID);
            }
        }
    }

    /// <summary>
    /// Reports option cards of the same type that share an address; cards of different types may
    /// use the same address.
    /// </summary>
    class OptionCardAddressValidator : ValidatorBase
    {
        private IEditorServiceProvider serviceProvider;

        public OptionCardAddressValidator(IEditorServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        protected override void OnLinkSet(Variable oldLink, Variable newLink)
        {
            base.OnLinkSet(oldLink, newLink);

            Recalc();
        }

        /// <summary>
        /// Subscribes to no events, so it runs only when its link is set or when Recalc is called.
        /// Each run updates every OptionCardAddressValidator on every card's Address variable.
        /// </summary>
        public override void Recalc()
        {
            // The outer table maps card type to an inner table, which maps address to the list of
            // cards at that address.
            Hashtable sortedCards = new Hashtable(16);

            CMXRC2VarsT.CmxrT.ConfigurationT.IOptionCardsT optionCards = VariableAccess.GetVariables(serviceProvider).Cmxr.Configuration.OptionCards;

            // Phase 1: Sort cards by device type and address
            foreach (CMXRC2VarsT.ITypeCardT card in optionCards)
            {
                CMXRC2VarsT.OptionCardTypeEnum cardType = card.Type.Value;
                Hashtable cardsByAddress;

                if (sortedCards.ContainsKey(cardType))
                {
                    cardsByAddress = (Hashtable)sortedCards[cardType];
                }
                else
                {
                    cardsByAddress = new Hashtable();
                    sortedCards.Add(cardType, cardsByAddress);
                }

                int cardAddress = card.Address.Value;

                ArrayList addressCardList;

                if (cardsByAddress.ContainsKey(cardAddress))
                {
                    addressCardList = (ArrayList)cardsByAddress[cardAddress];
                }
                else
                {
                    addressCardList = new ArrayList();
                    cardsByAddress.Add(cardAddress, addressCardList);
                }
                
                addressCardList.Add(card);
            }

            // Phase 2: Mark duplicates
            foreach (Hashtable cardsByAddresses in sortedCards.Values)
            {
                foreach (ArrayList list in cardsByAddresses.Values)
                {
                    // The name inRange means the card is alone at its type and address. For
                    // example, two cards of one type at address 3 give a list with Count 2, so
                    // both cards get false.
                    bool inRange = (list.Count < 2);

                    foreach (CMXRC2VarsT.ITypeCardT card in list)
                    {
                        ValidatorCollection validators = card.Address.Validators;

                        if (validators != null)
                        {
                            foreach (ValidatorBase validator in validators)
                            {
                                OptionCardAddressValidator addressValidator = validator as OptionCardAddressValidator;

                                if (addressValidator != null)
                                {
                                    if (inRange)
                                    {
                                        addressValidator.SetMessage(String.Empty);
                                    }
                                    else
                                    {
                                        // Sets the duplicate-address translation ID as the
                                        // message.
                                        addressValidator.SetMessage(TranslationAccess.GetTranslations(serviceProvider).ValidationMessageDuplicateAddress.ID);
                                    }

                                    // Value follows inRange, so a card alone at its address is
                                    // valid and every card in a shared slot is invalid.
                                    addressValidator.Value = inRange;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
