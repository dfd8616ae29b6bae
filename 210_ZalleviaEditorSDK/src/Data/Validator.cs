using System;
using Zallevia.Common;

namespace Zallevia.EditorSDK.Data
{

	/// <summary>
	/// Die Klasse `Validator' ist eine Einzel-Variable mit dem Typ 'boolean'
	///  und ist mit einer Expression und einer optionalen zweiten einschränkenden Expression «enable» verbunden.
	///  
	///  Wird diese Expression neu gesetzt so wird der return-Wert der «Expression»
	///  mit der optionalen einschränkenden Expression «enable» überprüft wenn sie gesetzt wurde:
	///   - «Value» == (Expression) | !(«enable»)
	///  wobei true (Abwesenheit der Einschränkung) und false (Validierung fehlgeschlagen) ist.
	/// </summary>
	public sealed class Validator : ValidatorBase
	{

		/// <summary>
		/// Optionale Einschränkungs-Expression des Validators.
		/// </summary>
		private string enable;



		// Constructors / Destructor -------------------------------------------

		/// <summary>
		/// Privater Konstruktor mit Standard-Fehlermeldung.
		/// </summary>
		private Validator(string expression) : 
			this(expression, "Validation error", null, false, null)
		{
		}// Validator()


		/// <summary>
		/// Default-Konstruktor. Erzeugt einen Validator mit dem übergebenen Ausdruck und einer
		/// optionalen einschränkenden Expression «enable».
		/// </summary>
		/// <param name="expression">Expression, welche mit enable AND verknüpft wird.</param>
		/// <param name="message">Message, welche bei fehlgeschlagener Validierung ausgegeben wird.</param>
		public Validator(string expression, string message) : 
			this(expression, message, null, false, null)
		{
		}// Validator()


		/// <summary>
		/// Konstruktor. Erzeugt einen Validator mit dem übergebenen Ausdruck und einer
		/// optionalen einschränkenden Expression «enable».
		/// </summary>
		/// <param name="expression">Expression, welche mit enable AND verknüpft wird.</param>
		/// <param name="message">Message, welche bei fehlgeschlagener reset Validierung ausgegeben wird.</param>
		/// <param name="enable">Einschränkungsausdruck</param>
		public Validator(string expression, string message, string enable) :
			this(expression, message, enable, false, null)
		{
		}// Validator()


		/// <summary>
		/// Konstruktor. Erzeugt einen Validator mit dem übergebenen Ausdruck und einer
		/// optionalen einschränkenden Expression «enable».
		/// </summary>
		/// <param name="expression">Expression, welche mit enable AND verknüpft wird.</param>
		/// <param name="message">Message, welche bei fehlgeschlagener reset Validierung ausgegeben wird.</param>
		/// <param name="enable">Einschränkungsausdruck</param>
		/// <param name="beginInit">Ob die Expression initialisiert werden soll.</param>
		public Validator(string expression, string message, string enable, bool beginInit) :
			this(expression, message, enable, beginInit, null)
		{
		}// Validator()


		/// <summary>
		/// Konstruktor. Erzeugt einen Validator mit dem übergebenen Ausdruck und einer
		/// optionalen einschränkenden Expression «enable».
		/// </summary>
		/// <param name="expression">Expression, welche mit enable AND verknüpft wird.</param>
		/// <param name="message">Message, welche bei fehlgeschlagener reset Validierung ausgegeben wird.</param>
		/// <param name="enable">Einschränkungsausdruck</param>
		/// <param name="beginInit">Ob die Expression initialisiert werden soll.</param>
		/// <param name="calcFactory">Wissensdatenbasis der Variable</param>
		public Validator(string expression, string message, string enable, bool beginInit, CalculatorFactory calcFactory)
		{

			// Überprüfen der Parameter
			if (expression == null)
				throw new ArgumentNullException("expression", "Please specify an expression!");			
			// Checked before BeginInit so a rejected call leaves no half-begun initialisation.
			if (message == null)
				throw new ArgumentNullException("message", "Please specify a Validator message!");

			// Attribute setzen
			if (beginInit)
				BeginInit();
			
			// The message and enable are stored before the expression is added, because
			// InitFormula reads enable while building the formula.
			SetMessage(message);
			this.enable = enable;
			// Goes through the base method because this class's AddExpression override always
			// throws.
			base.AddExpression(expression, calcFactory);

		}// Validator()


		/// <summary>
		/// Kopie-Konstruktor.
		/// </summary>
		/// <param name="source">Variable, die kopiert werden soll.</param>
		/// <param name="beginInit">Ob das Kopieren der Expression initialisiert werden soll.</param>
		public Validator(Validator source, bool beginInit) :
			this(source.Expression, source.Message, source.enable, beginInit, source.CalcFactory)
		{
		}// Validator()


		/// <summary>
		/// Kopie-Konstruktor.
		/// Die Expressions der Source-Variable werden am Ende des Konstruktor hinzugefügt.
		/// </summary>
		/// <param name="source">Variable, die kopiert werden soll.</param>
		public Validator(Validator source)
			: this(source.Expression, source.Message, source.enable, false, source.CalcFactory)
		{
		}// Validator()


		/// <summary>
		/// Kopiekonstruktor.
		/// </summary>
		/// <param name="source">Variable, die kopiert werden soll.</param>
		/// <param name="beginInit">Ob das Kopieren der Expression initialisiert werden soll.</param>
		/// <param name="excludeExpressions">Wird nicht ausgewertet.</param>
		private Validator(Validator source, bool beginInit, bool excludeExpressions) :
			this(source, beginInit)
		{
		}// Validator()



		// Properties ----------------------------------------------------------
		public override string Expression
		{
			get { return base.Expression; }
			// The expression is fixed at construction; a different one needs a new Validator.
			set { throw new VarException("Validator.set_Expression: unable to set expression in validator!"); }
		}// Expression

		public string Enable
		{
			get { return enable; }
		}// Enable

		public CalculatorFactory CalcFactory
		{
			// Lives on the single formula, so reading or writing it throws if the formula count is
			// not exactly one.
			get { return this.Formula.CalcFactory; }
			set { this.Formula.CalcFactory = value; }
		}// CalcFactory

		private Formula Formula
		{
			get 
			{
				// A validator holds exactly one formula; zero or several is treated as a broken
				// state.
				if (Formulas == null)
					throw new VarException("Validator.get_Formula() : Validator does not contain formulas!!");
				else if (Formulas.Count != 1)
					throw new VarException("Validator.get_Formula() : Validator contains " + Formulas.Count + " formulas !!");

				return (Formula) Formulas[0];
			}
		}// Formula



		// Methods --------------------------------------------------------------
		public override void AddExpression(string expression, CalculatorFactory calcFactory)
		{
			// Adding or removing formulas is blocked so the one-formula rule behind Formula always
			// holds.
			throw new VarException("Validator.AddExpression: unable to add expression to validator!");
		}// AddExpression()


		public override void RemoveExpression(int index)
		{
			throw new VarException("Validator.RemoveExpression: unable to remove expression from validator!");
		}// RemoveExpression()


		public override void RemoveExpression(string expression)
		{
			throw new VarException("Validator.RemoveExpression: unable to remove expression from validator!");
		}// RemoveExpression()


		protected override Formula InitFormula(string expression, CalculatorFactory calcFactory)
		{
			Formula formula;

			// einschränkende Expression an die auszuwertende Expression anhängen
			if (enable != null)
			{
				// With enable set, the result is "(expr) | !(enable)": for expr "a > 0" and enable
				// "b", the text is "(a > 0) | !(b)", so a disabled validator always yields true.
				System.Text.StringBuilder builder = new System.Text.StringBuilder("(", 80);
				builder.Append(expression);
				builder.Append(") | !(");
				builder.Append(this.enable);
				builder.Append(")");

				expression = builder.ToString();
			}

			// Neue Formel erzeugen
			formula = new Formula();
			// Initialisation stays open until a link exists, because global variables and the link
			// come from the attached variable.
			formula.BeginInit();
			formula.Expression = expression;
			formula.Target = this;
			formula.CalcFactory = calcFactory;
			formula.GlobalVariables = (this.Link != null) ? this.Link.GlobalVariables : null;
			formula.Link = this.Link;

			// Finished only when no outer initialisation is running and a link is set; otherwise
			// it stays open for OnLinkSet or a later EndInit.
			if ((IsInitializing == false) && (this.Link != null))
				formula.EndInit();

			return formula;
		}// InitFormula()


		protected override void OnLinkSet(Variable oldLink, Variable newLink)
		{
			// Re-opens the existing formula so it picks up the new link's global variables, with
			// the same rule for when EndInit is called.
			Formula formula = this.Formula;
			formula.BeginInit();
			formula.GlobalVariables = (this.Link != null) ? this.Link.GlobalVariables : null;
			formula.Link = this.Link;

			if ((IsInitializing == false) && (this.Link != null))
				formula.EndInit();

			// Runs after the formula is rebound, so overrides see the updated formula.
			base.OnLinkSet(oldLink, newLink);
		}// OnLinkSet()

	}// Validator

}// namespace Zallevia.EditorSDK.Data
