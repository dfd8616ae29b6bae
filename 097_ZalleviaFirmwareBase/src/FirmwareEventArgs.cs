using System;

using Zallevia.FirmwareInterfaces;

namespace Zallevia.Firmware.Base
{
	
	
	public class FirmwareEventArgs : EventArgs, IFirmwareEventArgs
	{
		private readonly ItemTypes					type;
		private readonly DateTime					dateTime;
		private readonly string						stepName;
		private readonly string						additionalInfo;
		private double								step;
		private double								overallstep;
		private readonly bool						canceling;
		private bool								cancel;
		private readonly int						timeout;
		private readonly int						retries;
		private readonly int						currentRetry;

		public DateTime DateTime			{get{return dateTime;}}
		public string	StepName			{get{return stepName;}}
		public string	AdditionalInfo		{get{return additionalInfo;}}
		public double	Step				{get{return step;}}
		public double	OverallStep			{get{return overallstep;}	set{overallstep = value;}}
		public ItemTypes ItemType			{get{return type;}}
		public bool		Canceling			{get{return canceling;}}
		public bool		Cancel				{get{return cancel;}		set {if (canceling) cancel = value;}}
		public int		Timeout				{get{return timeout;}}
		public int		Retries				{get{return retries;}}
		public int		CurrentRetry		{get{return currentRetry;}}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="type">The type of the transfer</param>
		/// <param name="stepName">Name of the progress step, e.g. "Writing firmware item x of y."</param>
		/// <param name="additionalInfo">Optional item, e.g. "EMxx [Version]".</param>
		/// <param name="step">Percentage of firmware item download.</param>
		/// <param name="overallstep">Percentage of overall download.</param>
		public FirmwareEventArgs(ItemTypes type, string stepName, string additionalInfo, double step, 
			double overallstep)
		{
			this.type			= type;
			this.dateTime		= DateTime.Now;
			this.stepName		= stepName;
			this.step			= step;
			this.additionalInfo	= additionalInfo;
			this.overallstep	= overallstep;
			this.canceling		= false;
			this.cancel			= false;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="type">The type of the transfer</param>
		/// <param name="stepName">Name of the progress step, e.g. "Writing firmware item x of y."</param>
		/// <param name="additionalInfo">Optional item, e.g. "EMxx [Version]".</param>
		/// <param name="step">Percentage of firmware item download.</param>
		/// <param name="overallstep">Percentage of overall download.</param>
		/// <param name="canceling">True if cancel button should be visible</param>
		public FirmwareEventArgs(ItemTypes type, string stepName, string additionalInfo, double step, 
			double overallstep, bool canceling) : this(type, stepName, additionalInfo, step, overallstep)
		{
			this.canceling 	= canceling;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="type">The type of the transfer</param>
		/// <param name="stepName">Name of the progress step, e.g. "Writing firmware item x of y."</param>
		/// <param name="additionalInfo">Optional item, e.g. "EMxx [Version]".</param>
		/// <param name="step">Percentage of firmware item download.</param>
		/// <param name="overallstep">Percentage of overall download.</param>
		/// <param name="canceling">True if cancel button should be visible</param>
		/// <param name="timeout">The timeout</param>
		/// <param name="currentRetry">The current retry</param>
		/// <param name="retries">The total count of retries</param>
		public FirmwareEventArgs(ItemTypes type, string stepName, string additionalInfo, double step, 
			double overallstep, bool canceling, int timeout, int currentRetry, int retries) :
			this(type, stepName, additionalInfo, step, overallstep, canceling)
		{
			this.timeout 		= timeout;
			this.currentRetry 	= currentRetry;
			this.retries 		= retries;
		}
	}
}
