/*
 * Builds a fixed complex variable named "System" that holds six simple variables: the measurement
 * system and the current language, each as a string name plus an int index, and two device
 * strings. The public constructor creates and adds the six variables, then sets Fixed. The
 * protected copy constructor creates nothing itself; it rebinds each field by name to the copies
 * the base constructor holds. SetSystemOfMeasurement keeps the index and the name consistent with
 * each other.
 */
using Zallevia.Common;

namespace Zallevia.EditorSDK.Data {
	public class SystemVars : GenBaseComplexVar
	{

		//--- Simple vars -----------------------------------------------------------
		private SimpleVar systemOfMeasurement; 
		private SimpleVar systemOfMeasurementIndex;
		private SimpleVar currentLanguage;
		private SimpleVar currentLanguageIndex;
		private SimpleVar deviceInstanceName;
		private SimpleVar devicePath;

		//--- Constructor ------------------------------------------------------------
		public SystemVars () : base("System") {

			systemOfMeasurementIndex 	= new SimpleVar("int", "SystemOfMeasurementIndex");
			systemOfMeasurement			= new SimpleVar("string", "SystemOfMeasurement");
			currentLanguage				= new SimpleVar("string", "CurrentLanguage");
			currentLanguageIndex		= new SimpleVar("int", "CurrentLanguageIndex");
			deviceInstanceName			= new SimpleVar("string", "DeviceInstanceName");
			devicePath					= new SimpleVar("string", "DevicePath");

			Add(systemOfMeasurement);
			Add(systemOfMeasurementIndex);
			Add(currentLanguage);
			Add(currentLanguageIndex);
			Add(deviceInstanceName);
			Add(devicePath);
			// Fixed is set only after all six variables have been added.
			Fixed = true;

		}// SystemVars()

		//--- Protected constructor -------------------------------------------
		protected SystemVars(SystemVars source, bool beginInit, bool excludeExpressions) : base(source, beginInit, excludeExpressions)
		{
			// These lookup names must match the names given in the public constructor, or the
			// casts here and in the property getters break.
			systemOfMeasurementIndex 	= (SimpleVar)this["SystemOfMeasurementIndex"];
			systemOfMeasurement 		= (SimpleVar)this["SystemOfMeasurement"];
			currentLanguage				= (SimpleVar) this["CurrentLanguage"];
			currentLanguageIndex		= (SimpleVar)this["CurrentLanguageIndex"];
			deviceInstanceName			= (SimpleVar)this["DeviceInstanceName"];
			devicePath					= (SimpleVar)this["DevicePath"];


		}// SystemVars()


		//--- Properties ------------------------------------------------------
		public SimpleVar SystemOfMeasurementIndex 
		{
			get 
			{
				// Falls back to a lookup by name when the field is null; the cast assumes the
				// entry under that name is a SimpleVar.
				if (systemOfMeasurementIndex == null) 
				{
					systemOfMeasurementIndex = (SimpleVar)this["SystemOfMeasurementIndex"];
				}
				return systemOfMeasurementIndex;
			}
		}
		public SimpleVar SystemOfMeasurement 
		{
			get 
			{
				if (systemOfMeasurement == null) 
				{
					systemOfMeasurement = (SimpleVar)this["SystemOfMeasurement"];
				}
				return systemOfMeasurement;
			}
		}
		public SimpleVar CurrentLanguage 
		{
			get 
			{
				if (currentLanguage == null) 
				{
					currentLanguage = (SimpleVar) this["CurrentLanguage"];
				}
				return currentLanguage;
			}
		}
		public SimpleVar CurrentLanguageIndex
		{
			get 
			{
				if (currentLanguageIndex == null) 
				{
					currentLanguageIndex = (SimpleVar)this["CurrentLanguageIndex"];
				}
				return currentLanguageIndex;
			}
		}
		public SimpleVar DeviceInstanceName 
		{
			get 
			{
				if (deviceInstanceName == null) 
				{
					deviceInstanceName = (SimpleVar)this["DeviceInstanceName"];
				}
				return deviceInstanceName;
			}
		}
		public SimpleVar DevicePath 
		{
			get 
			{
				if (devicePath == null) 
				{
					devicePath = (SimpleVar)this["DevicePath"];
				}
				return devicePath;
			}
		}

		public void SetSystemOfMeasurement(string systemOfMeasurement)
		{
			// The match is exact and case-sensitive: "imperial" sets index 1, "Metric" or null
			// falls to default and throws, and on a throw neither variable changes.
			switch (systemOfMeasurement)
			{
				case "metric":
					SystemOfMeasurementIndex.Value = 0;
					break;
				case "imperial":
					SystemOfMeasurementIndex.Value = 1;
					break;
				default:
					throw new VarException("Unsupported system of measurement '" + systemOfMeasurement + "'");
			}

			// The name is written only after a supported value has set the index, so the two stay
			// paired, e.g. "metric" leaves index 0.
			SystemOfMeasurement.Value = systemOfMeasurement;
		}
	}

} // Zallevia.EditorSDK.Data
