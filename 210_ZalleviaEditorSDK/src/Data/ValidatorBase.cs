using System; 

namespace Zallevia.EditorSDK.Data
{

	//------------------------------------------------------------------------
	// class ValidatingEventArgs
	//------------------------------------------------------------------------
	public class ValidatingEventArgs : EventArgs
	{
		// Fields ---------------------------------------------------------------------
		private bool	validationError;
		private string validationErrorMsg;



		// Constructors ---------------------------------------------------------------
		public ValidatingEventArgs()
		{
		}// ValidatingEventArgs()



		// Properties -----------------------------------------------------------------
		public bool ValidationError
		{
			// Once true, the flag stays true: setting false afterwards throws, and setting false
			// while no error is set has no effect.
			get { return validationError; }
			set
			{
				// Lets several handlers report errors without a later handler clearing an earlier
				// one.
				if (value)
					// Fehler melden
					validationError = value;
				else
					// noch vorhandenen Validierung-Fehler bleibt weiterhin bestehen
					// Dieser Wert kann nicht auf false gesetzt werden !!!
					if (validationError)
						throw new VarException("ValidatingEventArgs.set_ValidationError: it is not allowed to reset the Error !!");
			}
		}// ValidationError

		public string ValidationErrorMsg
		{
			get { return validationErrorMsg; }
			set 
			{
				// An empty message is stored as null, so "" neither counts as set nor blocks a
				// later message.
				if (value != null && value.Length == 0)
					value = null;

				// Write-once: the first non-empty message wins and any further assignment throws,
				// even with the same text.
				if (validationErrorMsg == null)
					validationErrorMsg = value;
				else
					throw new VarException("ValidatingEventArgs.set_ValidationErrorMsg: error message is already set !!");
			}
		}// ValidationErrorMsg

	}




	//------------------------------------------------------------------------
	// class ValidatorBase
	//------------------------------------------------------------------------
	public abstract class ValidatorBase : SimpleVar
	{

		/// <summary>
		/// Attached Variable (to check using this validator)
		/// </summary>
		private Variable	link;



		/// <summary>
		/// Error message of the last validation error
		/// </summary>
		private string		message;



		// Constructors --------------------------------------------------------
		protected ValidatorBase()
		{
			// Initialisierungsexpression setzen
			InnerValue = VariantBool.TrueValue;
			// Starts empty rather than null, so Message is non-null before the first SetMessage; a
			// later SetMessage may still store null.
			this.message = string.Empty;
		}// ValidatorBase()



		// Properties ---------------------------------------------------------------
		public override Variant Value
		{
			get
			{
				return base.Value;
			}
			set
			{
				// A null assignment is ignored and keeps the current value.
				if (value == null)
					return;

				// Only boolean variants are accepted; the error names the linked variable when one
				// is attached.
				if (value.IsBool == false)
				{
					if (link != null)
						throw new VarException("Validator value must be a boolean! (attached to variable '" + link.FullName + "'");
					else
						throw new VarException("Validator value must be a boolean!");
				}

				base.Value = value;

			}
		}// Value

		protected internal Variable Link
		{
			get { return this.link; }
			set 
			{
				// The previous link is kept so OnLinkSet sees both the old and the new variable.
				Variable oldLink = this.link;
				this.link = value;

				// Linkwechsel bearbeiten
				OnLinkSet(oldLink, value);
			}
		}// Link

		public string Message
		{
			get { return this.message; }
		}// Message



		// Methods -------------------------------------------------------------
		protected void SetMessage(string message)
		{
			this.message = message;
		}// SetMessage()

		/// <summary>
		/// Hook run after Link changes; the default does nothing.
		/// </summary>
		protected virtual void OnLinkSet(Variable oldLink, Variable newLink)
		{
			return;
		}// OnLinkSet()

	}// class ValidatorBase

}// namespace EditorSDK.Data
