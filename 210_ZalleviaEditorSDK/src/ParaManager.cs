/*
 * Builds an editable variable tree from a parameter definition list, then handles loading, saving
 * and change notification for those variables. Each Para in the list is turned recursively into a
 * SimpleVar, ArrayVar or ComplexVar and added to one VariableCollection. This happens either at
 * once in a parameterized constructor or when EndInit runs after BeginInit and the Init setters.
 * Loads go through the collection with value-change events suspended, saves pass straight to it,
 * and SaveableVarChanged forwards only changes that touch variables marked for saving. Expression
 * and validator factories come from the optional service provider, otherwise from static defaults.
 */
using System;

using System.Xml;
using System.Collections;
using System.ComponentModel;
using System.IO;

using Zallevia.Common.Parameter;
using Zallevia.Common;
using Zallevia.EditorSDK.Data;

namespace Zallevia.EditorSDK
{
    public class ParaManager : ISupportInitialize, IEditorService
    {
        /// <summary>
        /// Looks the manager up as a service. A null provider yields null rather than an exception,
        /// and a service of another type under this key makes the cast throw.
        /// </summary>
        public static ParaManager GetParaManager(IServiceProvider provider)
        {
            if (provider != null)
                return (ParaManager)provider.GetService(typeof(ParaManager));
            else
                return null;
        }

        public ParaManager()
        {
        }

        public ParaManager(string paraFile) : this(paraFile, (string)null, (VariableCollection)null)
        {

        }

        public ParaManager(string paraFile, VariableCollection variables) : this(paraFile, (string)null, variables)
        {

        }

        public ParaManager(string paraFile, string typeFile) : this(paraFile, typeFile, (VariableCollection)null)
        {

        }
        public ParaManager(ParaList parameters) : this(parameters, (VariableCollection)null)
        { }

        public ParaManager(ParaList parameters, VariableCollection variables) : this(parameters, variables, false)
        { }

        public ParaManager(ParaList parameters, VariableCollection variables, bool ignoreExpressions)
            : this()
        {
            this.variables = variables;
            this.ignoreExpressions = ignoreExpressions;
            this.parameters = parameters;
            Init();
        }

        public ParaManager(string paraFile, string typeFile, VariableCollection variables)
            : this(paraFile, typeFile, variables, false)
        {

        }

        /// <summary>
        /// Uses the one-file ParaList form when typeFile is null and the two-file form otherwise.
        /// Init then runs while psp is still null, so variables built here use the static Variant
        /// and Calculator factories.
        /// </summary>
        public ParaManager(string paraFile, string typeFile, VariableCollection variables, bool ignoreExpressions)
            : this()
        {
            this.ignoreExpressions = ignoreExpressions;
            this.variables = variables;
            if (typeFile == null)
                this.parameters = new ParaList(paraFile);
            else
                this.parameters = new ParaList(paraFile, typeFile);
            Init();
        }

        /// <summary>
        /// Fills the collection, creating it if none was given, with one variable per top-level
        /// parameter and appends to whatever it already holds. The parameter list must already be
        /// set; on the default-constructed path that means InitParameters must have supplied it
        /// before EndInit.
        /// </summary>
        private void Init()
        {
            if (variables == null)
                variables = new VariableCollection();

            // ***************       Create Variables        ******************

            System.Collections.ArrayList eilist = new ArrayList();
            foreach (Para para in parameters)
            {
                Variable vari = CreateVar(para);
                variables.Add(vari);
                eilist.Add(vari);
            }
            // EndInit is held back until every top-level variable is in the collection, so none
            // finishes initializing while the collection is only partly filled. Nested variables
            // are not in this list.
            foreach (Variable v in eilist)
                v.EndInit();
        }

        /// <summary>
        /// Creates the Variable.
        /// </summary>
        /// <param name="para"></param>
        private Variable CreateVar(Para para)
        {
            Variable var;
            ArrayPara arrayPara = para as ArrayPara;
            ComplexPara complexPara = para as ComplexPara;
            SimplePara simplePara = para as SimplePara;

            // Recursion follows the parameter tree: an array builds its template and each element
            // through this method, and a complex parameter builds each member. Every new variable
            // gets BeginInit before its contents are set.
            if (simplePara != null)
            {
                SimpleVar simpleVar;
                // The literal type "variant" is passed to SimpleVar as a string; any other type
                // name is turned into a Variant by the current factory.
                if ((simplePara).Type == "variant")
                    simpleVar = new SimpleVar((simplePara).Type, (simplePara).Name);
                else
                    simpleVar = new SimpleVar(VariantFactory.Create(simplePara.Type), simplePara.Name);
                
                simpleVar.BeginInit();

                simpleVar.UndoAllowed = simplePara.Undo;
                simpleVar.SaveFormat = simplePara.ValueFormat;
                var = simpleVar;

                // The variable gets a clone of the enum entries rather than the parameter's own
                // instance.
                if (simplePara.EnumEntries != null)
                    simpleVar.SetEnumEntries(simplePara.EnumEntries.Clone() as ParaEnum);
                // Expressions and validators are attached before the initial value is loaded, so
                // the load happens on a variable that already carries them.
                LinkExpressionsAndValidators(simplePara, simpleVar);

                // A null Value skips loading entirely; a non-null one is wrapped with the
                // parameter's DataType in ctSimpleData and loaded as data.
                string txt = simplePara.Value;
                if (txt != null)
                {
                    ctSimpleData data = new ctSimpleData();
                    data.Value = txt;
                    data.Type = simplePara.DataType;
                    simpleVar.LoadData(data);
                }

            }
            else if (arrayPara != null)
            {
                ArrayVar arrVar = new ArrayVar(arrayPara.Name, this.CreateVar(arrayPara.TemplateMember));
                arrVar.BeginInit();
                var = arrVar;
                foreach (Para p in arrayPara)
                    arrVar.Add(CreateVar(p));
                // Fixed is copied from the array parameter, whereas complex variables below are
                // always marked fixed.
                arrVar.Fixed = arrayPara.Fixed;
            }
            else if (complexPara != null)
            {
                ComplexVar compVar = new ComplexVar(complexPara.Name);
                compVar.BeginInit();
                var = compVar;
                foreach (Para para2 in complexPara)
                    compVar.Add(this.CreateVar(para2));
                compVar.Fixed = true;
            }
            else
                throw new ParaException("ParaVarLink(Para para): para must be either a SimplePara, ComplexPara or ArrayPara");

            // SaveMode is only changed when the parameter states Save explicitly; otherwise the
            // variable keeps its default mode.
            var.DefaultSaveData = true;
            if (para.SaveSpecified)
                var.SaveMode = para.Save ? Variable.SaveModes.Save : Variable.SaveModes.DontSave;

            return var;
        }
        private void LinkExpressionsAndValidators(SimplePara simplePara, SimpleVar simpleVar)
        {
            // With IgnoreExpressions set, neither expressions nor validators are attached.
            if (IgnoreExpressions)
                return; 
            if (simplePara.Expressions != null)
            {
                foreach (string expr in simplePara.Expressions)
                    simpleVar.AddExpression(expr,CalcFactory);
            }
            if (simplePara.Validators != null)
            {
                foreach (ParaValidator parVa in simplePara.Validators)
                {
                    // Each validator gets the same calculator factory as the expressions, so both
                    // follow the service provider when one is set.
                    Validator validator = new Validator(parVa.Expression, parVa.Message, parVa.Enable, true,CalcFactory);
                    simpleVar.AddValidator(validator);
                }
            }
        }
        private Zallevia.EditorSDK.Data.VariableCollection variables;
        public Zallevia.EditorSDK.Data.VariableCollection Variables
        {
            get { return variables; }
        }
        private ParaList parameters;
        public ParaList Parameters
        {
            get { return parameters; }
        }
        private bool ignoreExpressions = false;
        public bool IgnoreExpressions
        {
            get { return ignoreExpressions; }
        }


        /// <summary>
        /// Falls back to the static Variant.Factory while no service provider is set.
        /// </summary>
        private VariantFactory VariantFactory
        {
            get
            {
                if (psp != null)
                    return psp.VariantFactory;
                else
                   return Variant.Factory;
            }
        }

        private CalculatorFactory CalcFactory
        {
            get
            {
                if (psp != null)
                    return psp.CalcFactory;
                else
                    return Calculator.Factory;
            }
        }

        public void LoadData(string filename)
        {
            LoadData(filename, (ArrayList)null);
        }

        public void LoadData(string filename, ArrayList errors)
        {
            // Value-change events are suspended for the whole load and resumed in finally, so a
            // failing load still leaves events enabled.
            this.variables.SuspendValueChangedEvents();
            try
            {
                this.variables.LoadData(filename, errors);
            }
            finally
            {
                this.variables.ResumeValueChangedEvents();
            }
        }
        [Obsolete("This form doesn't support XInclude! Please use 'LoadData(Stream dataStream, Zallevia.Common.Xml.Uri uri)' instead.")]
        public void LoadData(Stream dataStream)
        {
            this.LoadData(dataStream, (ArrayList)null, (Zallevia.Common.Xml.Uri)null);
        }

        public void LoadData(Stream dataStream, Zallevia.Common.Xml.Uri uri)
        {
            this.LoadData(dataStream, (ArrayList)null, uri);
        }

        public void LoadData(Zallevia.Common.Xml.Uri uri)
        {
            this.LoadData((Stream)null, (ArrayList)null, uri);
        }
        [Obsolete("This form doesn't support XInclude! Please use 'LoadData(Stream dataStream, ArrayList errors, Zallevia.Common.Xml.Uri uri)' instead.")]
        public void LoadData(Stream dataStream, ArrayList errors)
        {
            this.LoadData(dataStream, errors, (Zallevia.Common.Xml.Uri)null);
        }

        /// <summary>
        /// Loads XML Document located at URI.
        /// </summary>
        /// <param name="dataStream"></param>
        /// <param name="errors"></param>
        /// <param name="uri"></param>
        public void LoadData(Stream dataStream, ArrayList errors, Zallevia.Common.Xml.Uri uri)
        {
            this.variables.SuspendValueChangedEvents();
            try
            {
                this.variables.LoadData(dataStream, errors, uri);
            }
            finally
            {
                this.variables.ResumeValueChangedEvents();
            }

        }

        public void LoadData(byte[] buffer)
        {
            LoadData(buffer, (ArrayList)null);
        }

        /// <summary>
        /// A loading exception is added to errors when a list is given, and the call then returns
        /// normally; with no list it is rethrown. The stream is closed in either case, and no URI
        /// is passed on.
        /// </summary>
        public void LoadData(byte[] buffer, ArrayList errors)
        {
            MemoryStream stream = new MemoryStream(buffer);
            try
            {
                LoadData(stream, errors, (Zallevia.Common.Xml.Uri)null);
            }
            catch (Exception ex)
            {
                if (errors != null)
                    errors.Add((object)ex);
                else
                    throw ex;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }

        public void LoadData(ctParameterDataList dataList)
        {
            LoadData(dataList, (ArrayList)null);
        }

        public void LoadData(ctParameterDataList dataList, ArrayList errors)
        {
            this.variables.SuspendValueChangedEvents();
            try
            {
                this.variables.LoadData(dataList, errors);
            }
            finally
            {
                this.variables.ResumeValueChangedEvents();
            }
        }
        public void SaveData(string filename)
        {
            variables.SaveData(filename);
        }

        public void SaveData(Stream dataStream)
        {
            variables.SaveData(dataStream);
        }
        /// <summary>
        /// Save variables (values) to buffer in xml-format
        /// </summary>
        /// <param name="buffer"></param>
        public void SaveData(out byte[] buffer)
        {
            MemoryStream stream = new MemoryStream();
            try
            {
                SaveData(stream);
            }
            finally
            {
                stream.Close();
            }
            // ToArray is read after Close, which MemoryStream still allows, so the buffer holds
            // everything that was written.
            buffer = stream.ToArray();
        }

        private event EventHandler saveableVarChanged;
        /// <summary>
        /// Occurs when a value of one or more Variables changes which has Save == true;
        /// </summary>
        public event EventHandler SaveableVarChanged
        {
            // The manager is subscribed to the collection's VariableValueChanged only while
            // SaveableVarChanged has at least one handler; adding a null handler as the first one
            // subscribes nothing.
            add
            {
                if (saveableVarChanged == null && value != null)
                    variables.VariableValueChanged += new VarColEventHandler(Variables_VariableValueChanged);
                saveableVarChanged += value;
            }
            remove
            {
                saveableVarChanged -= value;
                // Removing the last handler detaches from the collection again.
                if (saveableVarChanged == null)
                    variables.VariableValueChanged -= new VarColEventHandler(Variables_VariableValueChanged);
            }
        }

        /// <summary>
        /// Only VariableChangedEventArgs for variables with Save set are forwarded, and listeners
        /// receive the inner event args, not the collection's wrapper.
        /// </summary>
        private void Variables_VariableValueChanged(object sender, VarColEventArgs e)
        {
            VariableChangedEventArgs varE = e.InnerEventArgs as VariableChangedEventArgs;
            if (varE != null)
            {
                if (!varE.Variable.Save)
                    return;
                ComplexChangedEventArgs compE = e.InnerEventArgs as ComplexChangedEventArgs;
                if (compE == null)
                {
                    saveableVarChanged(this, e.InnerEventArgs);
                }
                else
                {
                    // For a complex change the event fires at most once, and only if some changed
                    // item passes GetSave; null Items raises nothing.
                    if (compE.Items == null)
                        return;
                    foreach (Variable v in compE.Items)
                    {
                        if (GetSave(v))
                        {
                            saveableVarChanged(this, e.InnerEventArgs);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A variable counts as saveable only if Save is set and, for a complex variable, at least
        /// one member is saveable, checked recursively. Example: a saving complex whose two members
        /// both have Save false returns false, and a complex with no members also returns false.
        /// </summary>
        private bool GetSave(Variable var)
        {
            
            if (!var.Save)
                return false;

            ComplexVar complexVar = var as ComplexVar;
            if (complexVar == null)
                return true;

            foreach (Variable v in complexVar.Members)
            {
                if (GetSave(v))
                    return true;
            }

            return false;
        }

        #region  ISupportInitialize Members

        bool isInitializing;

        public void BeginInit()
        {
            isInitializing = true;
        }

        /// <summary>
        /// Leaving init mode rebuilds variables from the current parameters, so the Init setters
        /// below must run between BeginInit and this call. Each EndInit adds another set of
        /// variables to the collection.
        /// </summary>
        public void EndInit()
        {
            isInitializing = false;
            Init();
        }


        /// <summary>
        /// Moves the change handler from the old collection to the new one when SaveableVarChanged
        /// already has subscribers. Null is accepted; Init later creates an empty collection in
        /// that case.
        /// </summary>
        public void InitVariables(VariableCollection variables)
        {
            if (!isInitializing)
                throw new ParaException("InitVariables() not possible! Please call BeginInit() before !");
            if (saveableVarChanged != null && this.variables != null)
                this.variables.VariableValueChanged -= new VarColEventHandler(Variables_VariableValueChanged);
            this.variables = variables;
            if (saveableVarChanged != null && this.variables != null)
                this.variables.VariableValueChanged += new VarColEventHandler(Variables_VariableValueChanged);
        }
        public void InitParameters(ParaList parameters)
        {
            if (parameters == null)
                throw new ArgumentNullException("parameters");
            if (!isInitializing)
                throw new ParaException("InitParameters() not possible! Please call BeginInit() before !");
            this.parameters = parameters;
        }

        public void InitIgnoreExpressions(bool ignoreExpressions)
        {
            if (!isInitializing)
                throw new ParaException("InitIgnoreExpressions() not possible! Please call BeginInit() before !");
            this.ignoreExpressions = ignoreExpressions;
        }


        #endregion

        /// <summary>
        /// Set to 'null' to let ParaManager store VariantFactory, CalculatorFactory by itself
        /// </summary>
        private IEditorServiceProvider psp;
        /// <summary>
        /// Setting this only affects variables created afterwards, such as those built by a later
        /// EndInit.
        /// </summary>
        public IEditorServiceProvider ServiceProvider
        {
            get { return psp; }
            set { psp = value; }
        }
    }
}
