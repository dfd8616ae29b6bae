namespace Zallevia.Commissioning.DataModel.EngpXml
{
    using System.Collections.Generic;
    using ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
    using ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
    using System.Numerics;
    using Common.Interfaces.Types;
    using Common.Types;
    using ProductDefinition.GeneratorClasses;
    
    
    internal static class EngpXmlBaseDataModelEnumerations
    {
        public static class UINT32
        {
            public static IDataTypeDefinition Definition { get; } = new GeneratorDataTypeDefinition(7, "UINT32", typeof(uint), 32, false, null);
        }
        
        public static class MMJobType
        {
            public static EnumEntry MM_NOP {get;}
            
            public static EnumEntry MM_POWER {get;}
            
            public static EnumEntry MM_STOP {get;}
            
            public static EnumEntry MM_HOME {get;}
            
            public static EnumEntry MM_VELOCITY {get;}
            
            public static EnumEntry MM_POSITION {get;}
            
            public static EnumEntry MM_TORQUE {get;}
            
            public static EnumEntry MM_AUTOTUNING {get;}
            
            public static EnumEntry MM_PARAMETER {get;}
            
            public static EnumEntry MM_FLOW_CONTROL {get;}
            
            public static EnumEntry MM_JOG {get;}
            
            public static EnumEntry MM_BRAKE {get;}
            
            public static EnumEntry MM_CYCLIC_SYNCHRONOUS {get;}
            
            public static EnumEntry MM_RESUME {get;}
            
            public static EnumEntry MM_RECORD {get;}
            
            public static EnumEntry MM_SET_ZERO_POINT {get;}
            
            public static EnumEntry MM_OFF {get;}
            
            public static EnumEntry MM_ANALOG_POSITION {get;}
            
            public static EnumEntry MM_ANALOG_VELOCITY {get;}
            
            public static EnumEntry MM_ANALOG_TORQUE {get;}
            
            public static EnumEntry MM_CURRENT {get;}
            
            public static EnumEntry MM_TORQUE_WITH_BRAKE {get;}
            
            public static EnumEntry MM_POSITION_TRIGGER {get;}
            
            public static EnumEntry MM_DIGITAL_OUTPUT {get;}
            
            public static EnumEntry MM_POSITION_CAPTURE {get;}
            
            public static EnumEntry MM_MODULO_MODE {get;}
            
            public static EnumEntry MM_CONTROL_PARAMETER {get;}
            
            public static EnumEntry MM_DIRECT_OUTPUT {get;}
            
            public static EnumEntry MM_POSITION_FIXED_STOP {get;}
            
            public static EnumEntry MM_POSITION_FIXED_STOP_PARAMETER {get;}
            
            public static EnumEntry MM_AUTO_BRAKE_TEST {get;}
            
            public static EnumEntry MM_DRIVE_SYNC {get;}
            
            public static EnumEntry MM_DRIVE_SYNC_SET_MASTER_POSITION {get;}
            
            public static EnumEntry MM_TORQUE_PERCENTAGE {get;}
            
            public static EnumEntry MM_COGGING_RECORD {get;}
            
            public static IEnumDataTypeDefinition Definition {get;}
            
            static MMJobType()
            {
                List<EnumEntry> localValueSet = new List<EnumEntry>();
                Definition = new GeneratorEnumDataTypeDefinition(105, "MMJobType", localValueSet, EngpXmlBaseDataModelEnumerations.UINT32.Definition, null);
                MM_NOP = new EnumEntry(0, "MM_NOP", localValueSet, Definition);
                localValueSet.Add(MM_NOP);
                MM_POWER = new EnumEntry(1, "MM_POWER", localValueSet, Definition);
                localValueSet.Add(MM_POWER);
                MM_STOP = new EnumEntry(2, "MM_STOP", localValueSet, Definition);
                localValueSet.Add(MM_STOP);
                MM_HOME = new EnumEntry(3, "MM_HOME", localValueSet, Definition);
                localValueSet.Add(MM_HOME);
                MM_VELOCITY = new EnumEntry(4, "MM_VELOCITY", localValueSet, Definition);
                localValueSet.Add(MM_VELOCITY);
                MM_POSITION = new EnumEntry(5, "MM_POSITION", localValueSet, Definition);
                localValueSet.Add(MM_POSITION);
                MM_TORQUE = new EnumEntry(7, "MM_TORQUE", localValueSet, Definition);
                localValueSet.Add(MM_TORQUE);
                MM_AUTOTUNING = new EnumEntry(8, "MM_AUTOTUNING", localValueSet, Definition);
                localValueSet.Add(MM_AUTOTUNING);
                MM_PARAMETER = new EnumEntry(9, "MM_PARAMETER", localValueSet, Definition);
                localValueSet.Add(MM_PARAMETER);
                MM_FLOW_CONTROL = new EnumEntry(10, "MM_FLOW_CONTROL", localValueSet, Definition);
                localValueSet.Add(MM_FLOW_CONTROL);
                MM_JOG = new EnumEntry(11, "MM_JOG", localValueSet, Definition);
                localValueSet.Add(MM_JOG);
                MM_BRAKE = new EnumEntry(12, "MM_BRAKE", localValueSet, Definition);
                localValueSet.Add(MM_BRAKE);
                MM_CYCLIC_SYNCHRONOUS = new EnumEntry(13, "MM_CYCLIC_SYNCHRONOUS", localValueSet, Definition);
                localValueSet.Add(MM_CYCLIC_SYNCHRONOUS);
                MM_RESUME = new EnumEntry(14, "MM_RESUME", localValueSet, Definition);
                localValueSet.Add(MM_RESUME);
                MM_RECORD = new EnumEntry(15, "MM_RECORD", localValueSet, Definition);
                localValueSet.Add(MM_RECORD);
                MM_SET_ZERO_POINT = new EnumEntry(18, "MM_SET_ZERO_POINT", localValueSet, Definition);
                localValueSet.Add(MM_SET_ZERO_POINT);
                MM_OFF = new EnumEntry(20, "MM_OFF", localValueSet, Definition);
                localValueSet.Add(MM_OFF);
                MM_ANALOG_POSITION = new EnumEntry(21, "MM_ANALOG_POSITION", localValueSet, Definition);
                localValueSet.Add(MM_ANALOG_POSITION);
                MM_ANALOG_VELOCITY = new EnumEntry(22, "MM_ANALOG_VELOCITY", localValueSet, Definition);
                localValueSet.Add(MM_ANALOG_VELOCITY);
                MM_ANALOG_TORQUE = new EnumEntry(23, "MM_ANALOG_TORQUE", localValueSet, Definition);
                localValueSet.Add(MM_ANALOG_TORQUE);
                MM_CURRENT = new EnumEntry(24, "MM_CURRENT", localValueSet, Definition);
                localValueSet.Add(MM_CURRENT);
                MM_TORQUE_WITH_BRAKE = new EnumEntry(25, "MM_TORQUE_WITH_BRAKE", localValueSet, Definition);
                localValueSet.Add(MM_TORQUE_WITH_BRAKE);
                MM_POSITION_TRIGGER = new EnumEntry(26, "MM_POSITION_TRIGGER", localValueSet, Definition);
                localValueSet.Add(MM_POSITION_TRIGGER);
                MM_DIGITAL_OUTPUT = new EnumEntry(27, "MM_DIGITAL_OUTPUT", localValueSet, Definition);
                localValueSet.Add(MM_DIGITAL_OUTPUT);
                MM_POSITION_CAPTURE = new EnumEntry(28, "MM_POSITION_CAPTURE", localValueSet, Definition);
                localValueSet.Add(MM_POSITION_CAPTURE);
                MM_MODULO_MODE = new EnumEntry(29, "MM_MODULO_MODE", localValueSet, Definition);
                localValueSet.Add(MM_MODULO_MODE);
                MM_CONTROL_PARAMETER = new EnumEntry(30, "MM_CONTROL_PARAMETER", localValueSet, Definition);
                localValueSet.Add(MM_CONTROL_PARAMETER);
                MM_DIRECT_OUTPUT = new EnumEntry(31, "MM_DIRECT_OUTPUT", localValueSet, Definition);
                localValueSet.Add(MM_DIRECT_OUTPUT);
                MM_POSITION_FIXED_STOP = new EnumEntry(32, "MM_POSITION_FIXED_STOP", localValueSet, Definition);
                localValueSet.Add(MM_POSITION_FIXED_STOP);
                MM_POSITION_FIXED_STOP_PARAMETER = new EnumEntry(33, "MM_POSITION_FIXED_STOP_PARAMETER", localValueSet, Definition);
                localValueSet.Add(MM_POSITION_FIXED_STOP_PARAMETER);
                MM_AUTO_BRAKE_TEST = new EnumEntry(34, "MM_AUTO_BRAKE_TEST", localValueSet, Definition);
                localValueSet.Add(MM_AUTO_BRAKE_TEST);
                MM_DRIVE_SYNC = new EnumEntry(35, "MM_DRIVE_SYNC", localValueSet, Definition);
                localValueSet.Add(MM_DRIVE_SYNC);
                MM_DRIVE_SYNC_SET_MASTER_POSITION = new EnumEntry(36, "MM_DRIVE_SYNC_SET_MASTER_POSITION", localValueSet, Definition);
                localValueSet.Add(MM_DRIVE_SYNC_SET_MASTER_POSITION);
                MM_TORQUE_PERCENTAGE = new EnumEntry(37, "MM_TORQUE_PERCENTAGE", localValueSet, Definition);
                localValueSet.Add(MM_TORQUE_PERCENTAGE);
                MM_COGGING_RECORD = new EnumEntry(38, "MM_COGGING_RECORD", localValueSet, Definition);
                localValueSet.Add(MM_COGGING_RECORD);
            }
        }
        
        public static class MMComparatorType
        {
            public static EnumEntry MM_COMPARATOR_NONE {get;}
            
            public static EnumEntry MM_COMPARATOR_TARGET_REACHED_POSITION {get;}
            
            public static EnumEntry MM_COMPARATOR_TARGET_REACHED_VELOCITY {get;}
            
            public static EnumEntry MM_COMPARATOR_TARGET_REACHED_TORQUE {get;}
            
            public static EnumEntry MM_COMPARATOR_DIGITAL_INPUT {get;}
            
            public static EnumEntry MM_COMPARATOR_POSITION {get;}
            
            public static EnumEntry MM_COMPARATOR_VELOCITY {get;}
            
            public static EnumEntry MM_COMPARATOR_TORQUE {get;}
            
            public static EnumEntry MM_COMPARATOR_POSITION_MODULO {get;}
            
            public static EnumEntry MM_COMPARATOR_POSITION_TRIGGER_MODULO {get;}
            
            public static EnumEntry MM_COMPARATOR_POSITION_TRIGGER {get;}
            
            public static EnumEntry MM_COMPARATOR_PARAMETER {get;}
            
            public static EnumEntry MM_COMPARATOR_TIMER {get;}
            
            public static EnumEntry MM_COMPARATOR_MOTION_COMPLETE {get;}
            
            public static EnumEntry MM_COMPARATOR_DONE {get;}
            
            public static EnumEntry MM_COMPARATOR_MOTION_MONITOR {get;}
            
            public static EnumEntry MM_COMPARATOR_POSITION_CAPTURE_DONE {get;}
            
            public static EnumEntry MM_COMPARATOR_EXTERNAL_BLOCK_CHANGE {get;}
            
            public static EnumEntry MM_COMPARATOR_FIXED_STOP_POSITION_REACHED {get;}
            
            public static EnumEntry MM_COMPARATOR_DECELERATING {get;}
            
            public static EnumEntry MM_COMPARATOR_STROKE_LIMIT_POSITIVE {get;}
            
            public static EnumEntry MM_COMPARATOR_STROKE_LIMIT_NEGATIVE {get;}
            
            public static EnumEntry MM_COMPARATOR_MASTER_POSITION {get;}
            
            public static EnumEntry MM_COMPARATOR_MASTER_VELOCITY {get;}
            
            public static IEnumDataTypeDefinition Definition {get;}
            
            static MMComparatorType()
            {
                List<EnumEntry> localValueSet = new List<EnumEntry>();
                Definition = new GeneratorEnumDataTypeDefinition(1053, "MMComparatorType", localValueSet, EngpXmlBaseDataModelEnumerations.UINT32.Definition, null);
                MM_COMPARATOR_NONE = new EnumEntry(0, "MM_COMPARATOR_NONE", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_NONE);
                MM_COMPARATOR_TARGET_REACHED_POSITION = new EnumEntry(1, "MM_COMPARATOR_TARGET_REACHED_POSITION", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_TARGET_REACHED_POSITION);
                MM_COMPARATOR_TARGET_REACHED_VELOCITY = new EnumEntry(2, "MM_COMPARATOR_TARGET_REACHED_VELOCITY", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_TARGET_REACHED_VELOCITY);
                MM_COMPARATOR_TARGET_REACHED_TORQUE = new EnumEntry(3, "MM_COMPARATOR_TARGET_REACHED_TORQUE", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_TARGET_REACHED_TORQUE);
                MM_COMPARATOR_DIGITAL_INPUT = new EnumEntry(4, "MM_COMPARATOR_DIGITAL_INPUT", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_DIGITAL_INPUT);
                MM_COMPARATOR_POSITION = new EnumEntry(5, "MM_COMPARATOR_POSITION", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_POSITION);
                MM_COMPARATOR_VELOCITY = new EnumEntry(6, "MM_COMPARATOR_VELOCITY", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_VELOCITY);
                MM_COMPARATOR_TORQUE = new EnumEntry(7, "MM_COMPARATOR_TORQUE", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_TORQUE);
                MM_COMPARATOR_POSITION_MODULO = new EnumEntry(8, "MM_COMPARATOR_POSITION_MODULO", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_POSITION_MODULO);
                MM_COMPARATOR_POSITION_TRIGGER_MODULO = new EnumEntry(9, "MM_COMPARATOR_POSITION_TRIGGER_MODULO", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_POSITION_TRIGGER_MODULO);
                MM_COMPARATOR_POSITION_TRIGGER = new EnumEntry(10, "MM_COMPARATOR_POSITION_TRIGGER", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_POSITION_TRIGGER);
                MM_COMPARATOR_PARAMETER = new EnumEntry(13, "MM_COMPARATOR_PARAMETER", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_PARAMETER);
                MM_COMPARATOR_TIMER = new EnumEntry(14, "MM_COMPARATOR_TIMER", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_TIMER);
                MM_COMPARATOR_MOTION_COMPLETE = new EnumEntry(15, "MM_COMPARATOR_MOTION_COMPLETE", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_MOTION_COMPLETE);
                MM_COMPARATOR_DONE = new EnumEntry(16, "MM_COMPARATOR_DONE", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_DONE);
                MM_COMPARATOR_MOTION_MONITOR = new EnumEntry(17, "MM_COMPARATOR_MOTION_MONITOR", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_MOTION_MONITOR);
                MM_COMPARATOR_POSITION_CAPTURE_DONE = new EnumEntry(18, "MM_COMPARATOR_POSITION_CAPTURE_DONE", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_POSITION_CAPTURE_DONE);
                MM_COMPARATOR_EXTERNAL_BLOCK_CHANGE = new EnumEntry(19, "MM_COMPARATOR_EXTERNAL_BLOCK_CHANGE", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_EXTERNAL_BLOCK_CHANGE);
                MM_COMPARATOR_FIXED_STOP_POSITION_REACHED = new EnumEntry(20, "MM_COMPARATOR_FIXED_STOP_POSITION_REACHED", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_FIXED_STOP_POSITION_REACHED);
                MM_COMPARATOR_DECELERATING = new EnumEntry(21, "MM_COMPARATOR_DECELERATING", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_DECELERATING);
                MM_COMPARATOR_STROKE_LIMIT_POSITIVE = new EnumEntry(22, "MM_COMPARATOR_STROKE_LIMIT_POSITIVE", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_STROKE_LIMIT_POSITIVE);
                MM_COMPARATOR_STROKE_LIMIT_NEGATIVE = new EnumEntry(23, "MM_COMPARATOR_STROKE_LIMIT_NEGATIVE", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_STROKE_LIMIT_NEGATIVE);
                MM_COMPARATOR_MASTER_POSITION = new EnumEntry(24, "MM_COMPARATOR_MASTER_POSITION", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_MASTER_POSITION);
                MM_COMPARATOR_MASTER_VELOCITY = new EnumEntry(25, "MM_COMPARATOR_MASTER_VELOCITY", localValueSet, Definition);
                localValueSet.Add(MM_COMPARATOR_MASTER_VELOCITY);
            }
        }
    }
}
