// The motors the user defines, as files of the plug-in's motor folder (the user-defined motor dialogs save, open, list,
// rename, import and export them). A motor file is an XML document whose root carries its format version (1.0).
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Xml;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;

namespace Zallevia.TORNETOR.PlugInBase.Drives.UserDefinedMotorManagement
{
    /// <summary>The data of a motor the user defines himself (as the settings dialog edits it).</summary>
    public class UserDefinedMotor
    {
        public UserDefinedMotor(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
        public bool Brake { get; set; }
        public int NominalVoltage { get; set; }
        public double RotorMomentOfInertia { get; set; }
        public double MotorInductance { get; set; }
        public double MotorResistance { get; set; }
        public double TorqueConstant { get; set; }
        public double EmfConstant { get; set; }
        public double SpeedLimit { get; set; }
        public double RatedCurrent { get; set; }
        public double MaximumCurrent { get; set; }
        public double MaximumTorque { get; set; }
        public int PolePairs { get; set; }
        public int EncoderType { get; set; }
        public int EncoderLineCount { get; set; }
        /// <summary>The encoder's supply voltage (V).</summary>
        public int EncoderPowerSupply { get; set; }
        public bool EncoderOptionABTrackOrZ0Track { get; set; }
        public bool EncoderOptionZeroTrackOrReferencePulse { get; set; }
        public bool EncoderOptionHallSignalOrZ1Track { get; set; }
        public bool EncoderOptionYaskawaInterface { get; set; }
        public int TemperatureMonitoringType { get; set; }
        public int TemperatureMonitoringDigitalSensorType { get; set; }
        public int TemperatureMonitoringAnalogueSensorType { get; set; }
        public bool TemperatureMonitoringAnalogueWarningActive { get; set; }
        public double TemperatureMonitoringAnalogueWarningValue { get; set; }
        public double TemperatureMonitoringAnalogueOverTemperatureValue { get; set; }
        public bool TemperatureMonitoringAnalogueShortCircuitMonitoringActive { get; set; }
        public double TemperatureMonitoringAnalogueShortCircuitMonitoringValue { get; set; }
        public bool TemperatureMonitoringAnalogueWireBreakageMonitoringActive { get; set; }
        public double TemperatureMonitoringAnalogueWireBreakageMonitoringValue { get; set; }
        public double TemperatureMonitoringAnalogueResistance25 { get; set; }
        public double TemperatureMonitoringAnalogueResistance100 { get; set; }
    }

    /// <summary>The file of a user-defined motor.</summary>
    public abstract class UserDefinedMotorDocument : Document
    {
        public UserDefinedMotor UserDefinedMotor { get; set; }

        /// <summary>The file the motor is kept in.</summary>
        public string UserDefinedMotorFilePath { get; set; }

        /// <summary>The motor's name (the key of the motor lists).</summary>
        public override string ToString()
        {
            return UserDefinedMotor != null ? UserDefinedMotor.Name : string.Empty;
        }
    }

    /// <summary>The user-defined motor file of format 1.0: one element per value of the motor below the root.</summary>
    public class UserDefinedMotorDocumentV10 : UserDefinedMotorDocument
    {
        public const string RootElement = "UserDefinedMotor";
        public const string VersionAttribute = "Version";
        public const string FormatVersion = "1.0";

        public UserDefinedMotorDocumentV10()
        {
            SetVersion(FormatVersion);
        }

        public override void OpenDocument(Stream stream)
        {
            var document = new XmlDocument();
            try
            {
                document.Load(stream);
            }
            catch (XmlException e)
            {
                throw new DocumentException(e.Message, e);
            }
            XmlElement root = document.DocumentElement;
            if (root == null || root.Name != RootElement)
            {
                throw new DocumentException("The file holds no user-defined motor.");
            }
            var motor = new UserDefinedMotor(root.GetAttribute("Name"));
            foreach (var property in typeof(UserDefinedMotor).GetProperties())
            {
                if (property.Name == "Name") continue;
                XmlElement element = root[property.Name];
                if (element == null) continue;
                property.SetValue(motor, Convert.ChangeType(element.InnerText, property.PropertyType, CultureInfo.InvariantCulture), null);
            }
            UserDefinedMotor = motor;
        }

        public override void OpenDocument(Stream stream, string path)
        {
            base.OpenDocument(stream, path);
            UserDefinedMotorFilePath = path;
        }

        public override void Save(Stream stream)
        {
            var settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement(RootElement);
                writer.WriteAttributeString(VersionAttribute, FormatVersion);
                writer.WriteAttributeString("Name", UserDefinedMotor.Name);
                foreach (var property in typeof(UserDefinedMotor).GetProperties())
                {
                    if (property.Name == "Name") continue;
                    writer.WriteElementString(property.Name, Convert.ToString(property.GetValue(UserDefinedMotor, null), CultureInfo.InvariantCulture));
                }
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>Opens a user-defined motor file as the document of its format version.</summary>
    public class UserDefinedMotorDocumentTemplate : DocumentTemplate
    {
        public UserDefinedMotorDocumentTemplate()
        {
            RegisterDocument(UserDefinedMotorDocumentV10.FormatVersion, new UserDefinedMotorDocumentV10());
        }

        protected override object ExtractVersion(Stream stream)
        {
            long start = stream.Position;
            try
            {
                using (XmlReader reader = XmlReader.Create(new NonClosingStreamWrapper(stream)))
                {
                    reader.MoveToContent();
                    return reader.GetAttribute(UserDefinedMotorDocumentV10.VersionAttribute);
                }
            }
            catch (XmlException e)
            {
                throw new DocumentException(e.Message, e);
            }
            finally
            {
                stream.Position = start;
            }
        }
    }

    /// <summary>Opens the user-defined motor files and lists those of a folder.</summary>
    public class UserDefinedMotorDocumentManager : DocumentManager
    {
        public UserDefinedMotorDocumentManager()
        {
            Template = new UserDefinedMotorDocumentTemplate();
        }

        /// <summary>Opens the motor file; a file of no known format throws a DocumentException.</summary>
        public UserDefinedMotorDocument OpenDocument(string path)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return (UserDefinedMotorDocument)Template.OpenDocument(stream, path);
            }
        }

        /// <summary>The motors of the folder's files by their names (files it cannot read are left out).</summary>
        public Hashtable GetUserDefinedMotors(string folder)
        {
            var motors = new Hashtable();
            if (!Directory.Exists(folder))
            {
                return motors;
            }
            foreach (string file in Directory.GetFiles(folder, "*.xml"))
            {
                try
                {
                    UserDefinedMotorDocument document = OpenDocument(file);
                    motors[document.ToString()] = document;
                }
                catch (Exception e)
                {
                    logger.InfoFormat("{0} could not be read: {1}", file, e.Message);
                }
            }
            return motors;
        }
    }
}
