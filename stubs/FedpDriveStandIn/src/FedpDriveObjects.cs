// Stand-in for a drive that speaks FEDP: the object table of a plug-in's device (every object its channel file names) and
// the drive's answer to the control word (the CiA 402 state machine, as far as a drive plug-in follows it, and its motions).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace FedpDriveStandIn
{
    public partial class FedpDrive
    {
        private long controlWordKey = -1, stateWordKey = -1, modeKey = -1;
        private uint lastControlWord;

        /// <summary>How long a motion (positioning, homing) takes in the stand-in, in ms; a jog runs until it is stopped.</summary>
        public int MotionTime { get; set; } = 300;

        private bool moving;
        private int motionNumber;
        private Timer motionTimer;

        /// <summary>The objects of a plug-in by their names in its object list (index, subindex), after LoadObjects.</summary>
        public Dictionary<string, KeyValuePair<int, int>> ObjectsByName { get; } = new Dictionary<string, KeyValuePair<int, int>>();

        /// <summary>Whether the state word object follows the control word object (objects named ControlWord and StateWord).</summary>
        public bool FollowsControlWord
        {
            get { return controlWordKey >= 0 && stateWordKey >= 0; }
        }

        /// <summary>
        /// Creates the objects a plug-in's channel file names (Address = object, Argument0 = subindex) with the index and type
        /// of its object list (ctFedpObject: Index, Type), all zero; an object that is there already keeps its value. Objects
        /// named ControlWord and StateWord make the state word follow the control word. Returns the number of objects.
        /// </summary>
        public int LoadObjects(string objectListFile, string channelFile)
        {
            XNamespace p = "http://Zallevia.Common.Parameter";
            var definitions = new Dictionary<string, KeyValuePair<int, byte>>();
            foreach (XElement typeRef in XDocument.Load(objectListFile).Descendants(p + "TypeRef"))
            {
                var data = typeRef.Descendants(p + "SimpleData").ToDictionary(d => (string)d.Attribute("Name"), d => (string)d.Attribute("Value"));
                string index, type;
                if (!data.TryGetValue("Index", out index) || !data.TryGetValue("Type", out type)) continue;
                definitions[(string)typeRef.Attribute("Name")] = new KeyValuePair<int, byte>(int.Parse(index, CultureInfo.InvariantCulture), TypeCode(type));
            }
            int count = 0;
            lock (sync)
            {
                foreach (XElement item in XDocument.Load(channelFile).Descendants("Item"))
                {
                    string name = (string)item.Attribute("Address");
                    KeyValuePair<int, byte> definition;
                    // index 0 is no object (the placeholder of an object chosen at run time)
                    if (name == null || !definitions.TryGetValue(name, out definition) || definition.Key == 0) continue;
                    int sub;
                    int.TryParse((string)item.Attribute("Argument0") ?? "0", NumberStyles.Integer, CultureInfo.InvariantCulture, out sub);
                    long key = Key(definition.Key, sub);
                    if (!objects.ContainsKey(key))
                    {
                        objects[key] = new KeyValuePair<byte, byte[]>(definition.Value, new byte[SizeOf(definition.Value)]);
                        count++;
                    }
                    ObjectsByName[name] = new KeyValuePair<int, int>(definition.Key, sub);
                    if (name == "ControlWord") controlWordKey = key;
                    if (name == "StateWord") stateWordKey = key;
                    if (name == "ModeOfOperation") modeKey = key;
                    if (name == "Password") passwordIndex = definition.Key;
                    if (name == "PasswordProtection") protectionKey = key;
                    if (name == "Trace") traceIndex = definition.Key;
                }
                if (FollowsControlWord) SetState(0);
                if (traceIndex >= 0) TraceLoaded(traceIndex);
            }
            return count;
        }

        /// <summary>Sets the value of a named object (see LoadObjects) as its type holds it.</summary>
        public void SetObject(string name, long value)
        {
            KeyValuePair<int, int> address = ObjectsByName[name];
            lock (sync)
            {
                var o = objects[Key(address.Key, address.Value)];
                objects[Key(address.Key, address.Value)] = new KeyValuePair<byte, byte[]>(o.Key, Bytes(o.Key, value));
            }
        }

        /// <summary>
        /// Sets an object by an assignment of its name (see LoadObjects), subindex and value: Name[.subindex]=value, a number or
        /// (for a string object) a text; without a subindex the one the channel file names. False if the drive has no such object.
        /// </summary>
        public bool SetValue(string assignment)
        {
            int equals = assignment.IndexOf('=');
            if (equals <= 0) return false;
            string name = assignment.Substring(0, equals).Trim(), value = assignment.Substring(equals + 1).Trim();
            int sub = -1, dot = name.LastIndexOf('.');
            if (dot > 0 && int.TryParse(name.Substring(dot + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out sub)) name = name.Substring(0, dot);
            KeyValuePair<int, int> address;
            if (!ObjectsByName.TryGetValue(name, out address)) return false;
            long key = Key(address.Key, sub < 0 ? address.Value : sub);
            lock (sync)
            {
                KeyValuePair<byte, byte[]> o;
                if (!objects.TryGetValue(key, out o)) return false;
                bool text = o.Key == String16 || o.Key == String32 || o.Key == String64;
                objects[key] = new KeyValuePair<byte, byte[]>(o.Key, text ? Text(o.Value.Length, value)
                                                                           : Bytes(o.Key, long.Parse(value, CultureInfo.InvariantCulture)));
            }
            return true;
        }

        /// <summary>The value of a named object (see LoadObjects), as a number.</summary>
        public long GetObject(string name)
        {
            KeyValuePair<int, int> address = ObjectsByName[name];
            byte[] value = GetObject(address.Key, address.Value);
            var padded = new byte[8];
            Array.Copy(value, padded, Math.Min(8, value.Length));
            return BitConverter.ToInt64(padded, 0);
        }

        private static byte[] Bytes(byte type, long value)
        {
            byte[] all = BitConverter.GetBytes(value);
            int size = SizeOf(type);
            var result = new byte[size];
            Array.Copy(all, result, Math.Min(size, 8));
            return result;
        }

        private static byte TypeCode(string type)
        {
            switch (type.ToUpperInvariant())
            {
                case "UINT64": return UInt64;
                case "UINT32": return UInt32;
                case "UINT16": return UInt16;
                case "UINT08": return UInt08;
                case "SINT64": return SInt64;
                case "SINT32": return SInt32;
                case "SINT16": return SInt16;
                case "SINT08": return SInt08;
                case "STRING64": return String64;
                case "STRING32": return String32;
                case "STRING16": return String16;
                case "RAW64": return Raw64;
                case "RAW32": return Raw32;
                case "RAW16": return Raw16;
                default: throw new FormatException("Unknown FEDP data type " + type);
            }
        }

        // control word bits (as the drive plug-ins write them)
        private const uint SwitchOn = 1 << 0, EnableVoltage = 1 << 1, QuickStopBit = 1 << 2, EnableOperation = 1 << 3, Start = 1 << 4,
                           FaultReset = 1 << 7, Stop = 1 << 8;

        // state word bits
        private const uint ReadyToSwitchOn = 1 << 0, SwitchedOn = 1 << 1, OperationEnabled = 1 << 2, Fault = 1 << 3, VoltageEnabled = 1 << 4,
                           QuickStop = 1 << 5, SwitchOnDisabled = 1 << 6, TargetReached = 1 << 10, SetpointAcknowledge = 1 << 12,
                           HardwareOperational = 1 << 14, Referenced = 1 << 15;

        /// <summary>
        /// Called with the lock held after an object was written: the state word answers a new control word, the password
        /// objects change the device's password state, the trace's state starts, stops or deletes the trace.
        /// </summary>
        private void AfterWrite(ushort index, byte sub)
        {
            if (index == passwordIndex)
            {
                PasswordWritten(sub);
                return;
            }
            if (index == traceIndex)
            {
                TraceWritten(sub);
                return;
            }
            if (!FollowsControlWord || Key(index, sub) != controlWordKey) return;
            uint control = BitConverter.ToUInt32(Pad(objects[controlWordKey].Value), 0);
            uint state = BitConverter.ToUInt32(Pad(objects[stateWordKey].Value), 0) & (Fault | Referenced | TargetReached);
            if ((control & FaultReset) != 0 && (lastControlWord & FaultReset) == 0) state &= ~Fault;
            if ((control & (EnableVoltage | QuickStopBit)) == (EnableVoltage | QuickStopBit))
            {
                state |= ReadyToSwitchOn | VoltageEnabled | QuickStop;
                if ((control & (SwitchOn | EnableOperation)) == (SwitchOn | EnableOperation)) state |= SwitchedOn | OperationEnabled;
            }
            else
            {
                state |= SwitchOnDisabled;
            }
            if ((state & OperationEnabled) != 0 && (control & Start) != 0 && (lastControlWord & Start) == 0)
            {
                // a motion (positioning, jog, homing) in the mode of operation: acknowledged, target reached drops while it moves
                state = (state & ~TargetReached) | SetpointAcknowledge;
                StartMotion();
            }
            else if (moving && ((state & OperationEnabled) == 0 || (control & Stop) != 0 || ((control & Start) == 0 && Jogging)))
            {
                // stopped, disabled or a jog released: the motion ends where it is
                moving = false;
                state |= TargetReached;
            }
            else if ((control & Start) != 0)
            {
                state |= SetpointAcknowledge;
            }
            lastControlWord = control;
            SetState(state);
        }

        private const sbyte Homing = 6;

        /// <summary>Whether the mode of operation is a jog (the CMMO modes -3, -4 and 8 to 11).</summary>
        private bool Jogging
        {
            get
            {
                sbyte mode = Mode;
                return mode == -3 || mode == -4 || (mode >= 8 && mode <= 11);
            }
        }

        private sbyte Mode
        {
            get { return modeKey >= 0 ? (sbyte)objects[modeKey].Value[0] : (sbyte)0; }
        }

        /// <summary>Starts a motion; one that is no jog ends after MotionTime with target reached (a homing also referenced).</summary>
        private void StartMotion()
        {
            moving = true;
            int number = ++motionNumber;
            if (Jogging) return;
            bool homing = Mode == Homing;
            if (motionTimer != null) motionTimer.Dispose();
            motionTimer = new Timer(_ =>
            {
                lock (sync)
                {
                    if (!moving || number != motionNumber) return;
                    moving = false;
                    uint state = BitConverter.ToUInt32(Pad(objects[stateWordKey].Value), 0) | TargetReached;
                    SetState(homing ? state | Referenced : state);
                }
            }, null, MotionTime, Timeout.Infinite);
        }

        private void SetState(uint state)
        {
            state |= HardwareOperational;
            if (state == HardwareOperational) state |= SwitchOnDisabled;
            var o = objects[stateWordKey];
            objects[stateWordKey] = new KeyValuePair<byte, byte[]>(o.Key, Bytes(o.Key, state));
        }

        private static byte[] Pad(byte[] value)
        {
            var padded = new byte[8];
            Array.Copy(value, padded, Math.Min(8, value.Length));
            return padded;
        }
    }
}
