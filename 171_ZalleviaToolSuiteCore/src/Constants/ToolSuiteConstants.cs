/*
 * Fixed identifiers shared across the suite, grouped into nested static classes: tool guids, the
 * suite part number and an information interchange file guid.
 */
using System;
using Microsoft.ApplicationInsights;

namespace Zallevia.ToolSuite.Core.Constants
{
	public static class ToolSuiteConstants
	{
		public static class ToolGuid
		{
			public static readonly Guid CodeSys = new Guid("C9655C1B-8870-45EA-9E4D-B2DA706A4BFF");
			public static readonly Guid GenericDevicePlugin = new Guid("F3A5B69D-FEAF-42DA-ACE7-2FC8FF6DE447");
			/// <summary>
			/// The Guid constructor accepts both braced and unbraced text, so the mixed styles here
			/// give ordinary values.
			/// </summary>
			public static readonly Guid IOLinkExtension = new Guid("{C996F910-6F64-464E-914E-3ACCEABEBAF9}");
			public static readonly Guid APExtension = new Guid("{3D87E7BA-62C4-4CAC-8A5B-2574BC3469F9}");
			public static readonly Guid GoldenExtension = new Guid("{FDDC22D5-0049-457B-AF4F-7F4BB52FDD1D}");
		}

		public static class Partnumbers
		{
			public static readonly string Suite = @"8074657";
		}

		public static class InformationInterchangeFileGuid
		{
			public static readonly Guid CodeSysStarter = new Guid("{44B10462-E693-4B6D-BBCE-FAFDBE9458C7}");
		}
	}
}
