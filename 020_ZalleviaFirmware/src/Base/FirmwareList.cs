/*
 * Holds firmware items in an ArrayList and exposes it through IList, with extra FirmwareItem
 * overloads, and persists the list through a single ObjectSerializer entry.
 * GetMostSuitableFirmware asks each item whether it supports a device and chooses among the
 * matches. It prefers items with an explicit hardware revision list and then the highest release
 * version. CreateCopy deep-copies an item with a binary serialization round trip and appends the
 * copy.
 */
using Zallevia.Firmware.Base.Serialization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

namespace Zallevia.Firmware.Base
{
    using Zallevia.Scan.Protocol.Multicast.FirmwareInterfaces;

    /// <summary>
    /// A <see cref="FirmwareList"/> manages a list of <see cref="FirmwareItem"/>s.
    /// </summary>
    [Serializable]
    public class FirmwareList : ObjectSerializer, IList, ICloneable, IFirmwareList
    {
        #region constructors
        /// <summary>
        /// Chains with null, which Initialize replaces by an empty list.
        /// </summary>
        public FirmwareList() : this ((ArrayList)null) { }

        internal FirmwareList(ArrayList firmwareItems)
        {
            // The passed list is kept as is, not copied, so the caller and this instance share it.
            this.firmwareItems = firmwareItems;
            this.Initialize();
        }

        /// <summary>
        /// Running the null constructor first registers the firmwareList entry, so Deserialize has
        /// an entry to read.
        /// </summary>
        protected FirmwareList(SerializationInfo info, StreamingContext context) : this((ArrayList)null)
        {
            this.Deserialize(info, context);
        }
        #endregion

        #region members
        private ArrayList firmwareItems;
        #endregion
        #region methods
        private void Initialize()
        {
            // The entry is registered only when no entry exists yet, because a second Add with the
            // same key would throw.
            if (!this.IsInitialized) Add("firmwareItems", "firmwareList", new ArrayList());

            // Normally this case is never reached, because Deserialize returns an
            // empty list in the worst case. But not to crash in a strange case,
            // simply initialize it.
            if (firmwareItems == null) firmwareItems = new ArrayList();
        }

        public override void Dispose()
        {
            base.Dispose();

            // Clears the ArrayList itself, which is the same instance that GetFirmwareItems
            // returns and FirmwareLoader.Save writes.
            this.firmwareItems.Clear();
        }
        #endregion


        #region IList implementation

        public void Insert(int index, FirmwareItem value)
        {
            this.firmwareItems.Insert(index, value);
        }

        public void Remove(FirmwareItem value)
        {
            this.firmwareItems.Remove(value);
        }

        public bool Contains(FirmwareItem value)
        {
            return this.firmwareItems.Contains(value);
        }

        public int IndexOf(FirmwareItem value)
        {
            return this.firmwareItems.IndexOf(value);
        }

        /// <summary>
        /// Accepts any IFirmwareItem. However, GetMostSuitableFirmware and GetNewestFirmware
        /// enumerate with a FirmwareItem cast, so other implementations throw InvalidCastException
        /// there.
        /// </summary>
        public int Add(IFirmwareItem value)
        {
            return this.firmwareItems.Add(value);
        }

        public bool IsReadOnly
        {
            get 
            { 
                return this.firmwareItems.IsReadOnly; 
            }
        }

        public int Count
        {
            get 
            { 
                return this.firmwareItems.Count; 
            }
        }

        public object this[int index]
        {
            get
            {
                return this.firmwareItems[index];
            }
            set
            {
                this.firmwareItems[index] = value;
            }
        }

        public void RemoveAt(int index)
        {
            this.firmwareItems.RemoveAt(index);
        }


        #region IList Members

        public void Insert(int index, object value)
        {
            // Values that are not FirmwareItem throw InvalidCastException here and in Add(object),
            // while Remove, Contains and IndexOf take any object.
            Insert(index, (FirmwareItem)value);
        }

        public void Remove(object value)
        {
            this.firmwareItems.Remove(value);
        }

        public bool Contains(object value)
        {
            return this.firmwareItems.Contains(value);
        }

        public void Clear()
        {
            this.firmwareItems.Clear();
        }

        public int IndexOf(object value)
        {
            return this.firmwareItems.IndexOf(value);
        }

        public int Add(object value)
        {
            return this.Add((IFirmwareItem)(FirmwareItem)value);
        }

        public bool IsFixedSize
        {
            get { return this.firmwareItems.IsFixedSize; }
        }

        #endregion

        #region ICollection Members

        public bool IsSynchronized
        {
            get { return this.firmwareItems.IsSynchronized; }
        }

        public void CopyTo(Array array, int index)
        {
            this.firmwareItems.CopyTo(array, index);
        }

        public object SyncRoot
        {
            get { return this.firmwareItems.SyncRoot; }
        }

        #endregion

        #region IEnumerable Members

        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.firmwareItems.GetEnumerator();
        }

        #endregion

        #region ICloneable Members

        public object Clone()
        {
            // Copies the ArrayList but not the items, so both lists refer to the same FirmwareItem
            // objects.
            return new FirmwareList((ArrayList)this.firmwareItems.Clone());
        }

        #endregion

        #endregion

        public int GetMostSuitableFirmware(Dictionary<string, object> configBlocks, long uniqueID, out IFirmwareItem firmwareItem)
        {
            // Returns -2 for an empty list and 0 when some supported item lists the device's
            // hardware revision. Returns 1 when only items with no revision list, or with the
            // check disabled, support the device, and -1 when none do; firmwareItem stays null for
            // -2 and -1. Example: item A lists revision 4 at version 1.0, and item B has an empty
            // list at version 2.0. On a revision 4 device, A is returned with 0 even though B is
            // newer.
            firmwareItem = null;

            if (this.Count == 0) return -2;
            ArrayList hardwareVersionMatchingFirmwareItems = new ArrayList();
            ArrayList allDevicesFirmwareItems = new ArrayList();

            foreach (FirmwareItem item in this)
            {
                bool hardwareVersionListEmpty;
                bool support = item.IsSupported(configBlocks, uniqueID, out hardwareVersionListEmpty);

                if (support && !hardwareVersionListEmpty)
                    hardwareVersionMatchingFirmwareItems.Add(item);
                else if (support)
                    allDevicesFirmwareItems.Add(item);
            }

            int result;
            ArrayList supportMatches;
            if (hardwareVersionMatchingFirmwareItems.Count > 0)
            {
                supportMatches = hardwareVersionMatchingFirmwareItems;
                result = 0;
            }
            else
            {
                supportMatches = allDevicesFirmwareItems;
                result = 1;
            }
            // An empty chosen group changes the result to -1, a single match is returned directly,
            // and several matches go to GetNewestFirmware.
            if (supportMatches.Count == 0)
                result = -1;
            else if (supportMatches.Count == 1)
                firmwareItem = (FirmwareItem)supportMatches[0];
            else
                firmwareItem = GetNewestFirmware(supportMatches);

            return result;
        }

        public void CreateCopy(FirmwareItem item)
        {
            // Serializes the item to memory and reads it back, producing an independent deep copy.
            // Only the short texts change, prefixed with Kopie von and Copy of, before the copy is
            // appended.
            if (item == null) 
                throw new FirmwareListException("Item must not be null.");

            System.IO.MemoryStream memoryStream = new MemoryStream();
            BinaryFormatter f = new BinaryFormatter();
            f.AssemblyFormat = FormatterAssemblyStyle.Full;
            f.Serialize(memoryStream, item);
            memoryStream.Position = 0;
                
            FirmwareItem copy = (FirmwareItem)f.Deserialize(memoryStream);
            memoryStream.Close();
            
            if (copy != null)
            {                
                copy.ShortInfoTextDE = "Kopie von " + item.ShortInfoTextDE;
                copy.ShortInfoTextEN = "Copy of " + item.ShortInfoTextEN;
                this.Add(copy);
            }
        }

        internal ArrayList GetFirmwareItems() { return this.firmwareItems; }

        private FirmwareItem GetNewestFirmware(ArrayList firmwareItems)
        {
            if (firmwareItems == null || firmwareItems.Count == 0) return null;
            FirmwareItem newestItem = (FirmwareItem)firmwareItems[0];
            foreach (FirmwareItem item in firmwareItems)
            {
                if (item.ReleaseVersion >= newestItem.ReleaseVersion)
                    newestItem = item;
            }
            return newestItem;
        }
    }
}
