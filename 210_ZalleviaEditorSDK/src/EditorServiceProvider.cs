/*
 * Serves as a service container with two tables. The default table is filled by the constructor,
 * and the custom table holds what SetService adds later. GetService looks in the custom table
 * first, then the default one; in each table it tries the exact type key and then any stored value
 * assignable to the requested type. The core services are also cached in typed fields, which
 * SetService keeps current. Command registration and sending are forwarded to a CommandDispatch
 * that the constructor creates and registers as a custom service. The overloaded constructors
 * replace the default variables, translation and unit tables with objects the caller supplies, and
 * bind those tables back to this provider.
 */
using System;
using System.ComponentModel.Design;
using System.Collections;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Translation;
using Zallevia.EditorSDK.Unit;
using Zallevia.EditorSDK.HelpSupport;

namespace Zallevia.EditorSDK
{
    public class EditorServiceProvider : IEditorServiceProvider, IServiceProvider
    {
        /// <summary>
        /// Null unless a ParaManager, or a value assignable to it, was registered, for example
        /// through the ParaManager constructor.
        /// </summary>
        public ParaManager ParaManager
        {
            get { return (ParaManager)GetService(typeof(ParaManager)); }
        }   

        public EditorServiceProvider()
        {
            customServices = new Hashtable();
            defaultServices = new Hashtable();

            calcFactory = Calculator.Factory;
            variantFactory = Variant.Factory;
            variables = new VariableCollection();
            transTable = new TranslationTable(new string[] { "EN", "DE" });
            unitTable = new UnitTypeTable();
            
            defaultServices.Add(typeof(CalculatorFactory), Calculator.Factory);
            defaultServices.Add(typeof(VariantFactory), Variant.Factory);

            defaultServices.Add(typeof(VariableCollection), variables);
            defaultServices.Add(typeof(UnitTypeTable), unitTable);
            defaultServices.Add(typeof(TranslationTable), transTable);
            
            commandDispatcher = new CommandDispatch();
            // The dispatcher goes into the custom table, so a later SetService with a different
            // CommandDispatch throws instead of replacing it.
            customServices[typeof(CommandDispatch)] = commandDispatcher;


            // These getters return the default tables created just above, so the defaults are
            // bound to this provider.
            TransTable.ServiceProvider = this;
            UnitTable.ServiceProvider = this;

        }

        /// <summary>
        /// Each supplied object becomes a custom service, and SetService also swaps the cached
        /// field. GetService and the typed getters therefore return the supplied objects, while the
        /// defaults stay shadowed in the default table.
        /// </summary>
        public EditorServiceProvider(VariableCollection vars, TranslationTable trans, UnitTypeTable unit)
            : this()
        {
            if (vars != null)
                this.SetService(vars);

            if (trans != null)
            {
                this.SetService(trans);
                // Binds the supplied table to this provider; the default tables were already bound
                // in the parameterless constructor.
                trans.ServiceProvider = this;
            }
            
            if (unit != null)
            {
                this.SetService(unit);
                unit.ServiceProvider = this;
            }
        }

        public EditorServiceProvider(VariableCollection vars, TranslationTable trans)
            : this(vars, trans, null)
        {
        }

        /// <summary>
        /// The ParaManager's own Variables are registered as the variable collection before the
        /// ParaManager itself is added.
        /// </summary>
        public EditorServiceProvider(ParaManager paraManager, TranslationTable trans, UnitTypeTable unit)
            : this(paraManager.Variables, trans, unit)
        {

            this.SetService(paraManager);
        }

        public VariableCollection GlobalVariables
        {
            get { return variables; }
        }

        public TranslationTable TransTable
        {
            get { return transTable; }
        }

        public UnitTypeTable UnitTable
        {
            get { return unitTable; }
        }

        public EditorHelp Help
        {
            get { return (EditorHelp)GetService(typeof(EditorHelp)); }
        }

        public CalculatorFactory CalcFactory
        {
            get { return calcFactory; }
        }

        public VariantFactory VariantFactory
        {
            get { return variantFactory; }
        }

        public void RegCommandHandler(string command, CommandEventHandler handler)
        {
            commandDispatcher.RegHandler(command, handler);
        }

        /// <summary>
        /// Registers each command in array order with the same handler; a null or empty entry
        /// registers the handler as a catch-all.
        /// </summary>
        public void RegCommandHandler(string[] commands, CommandEventHandler handler)
        {
            foreach (string command in commands)
                commandDispatcher.RegHandler(command, handler);
        }

        public void UnregCommandHandler(string command, CommandEventHandler handler)
        {
            commandDispatcher.UnregHandler(command, handler);
        }

        public void UnregCommandHandler(string[] commands, CommandEventHandler handler)
        {
            foreach (string command in commands)
                commandDispatcher.UnregHandler(command, handler);
        }

        

        public void SendCommand(string command, CommandEventArgs e)
        { 
            commandDispatcher.SendCommand(command, e);
        }

        public void SendCommand(string command)
        {
            SendCommand(command, CommandEventArgs.Empty);
        }

        /// <summary>
        /// The custom table is checked first, so a service added through SetService shadows a
        /// default of a compatible type.
        /// </summary>
        public object GetService(Type serviceType)
        {
            object service = GetService(serviceType, customServices);

            if (service == null)
                service = GetService(serviceType, defaultServices);

            return service;
        }

        /// <summary>
        /// The exact key wins first. Otherwise the table is scanned in Hashtable order, which is
        /// unspecified, so when several values are assignable (for example, a request for
        /// typeof(object)) which one comes back is not defined.
        /// </summary>
        private static object GetService(Type serviceType, Hashtable services)
        {
            object service = services[serviceType];

            if (service != null)
                return service;
            else
            {
                foreach (object s in services.Values)
                {
                    if ((s != null) && (serviceType.IsAssignableFrom(s.GetType())))
                        return s;

                }
            }

            return null;
        }

        public void SetService(object service)
        {
            if (service == null)
                throw new ArgumentNullException("service");

            // The service is registered under its runtime type, not under any base type or
            // interface.
            this.SetService(service.GetType(), service);
        }

        public void SetService(Type serviceType, object service)
        {
            // Rejects a service that is not an instance of serviceType, with a VarException.
            if (serviceType.IsAssignableFrom(service.GetType()) == false)
                throw new VarException("SetService(Type, service) : Type '" + serviceType + "' does not match type of service '" + service.GetType() + "'");

            // Setting a default instance again does nothing; it stays only in the default table.
            if (service == GetService(serviceType, defaultServices))
                return;

            // Any custom service assignable to serviceType blocks registration, not just one under
            // the exact key. Registering the same instance again returns quietly, while a
            // different instance throws ArgumentException.
            object customService = GetService(serviceType, customServices);
            if (customService != null)
            {
                if (service == customService)
                    return;

                throw new ArgumentException("Type of service already registered!", "service");
            }

            // Each cached field is replaced only when the service is of that field's type, so the
            // typed getters follow the latest registration. The choice goes by runtime type, even
            // when serviceType is a base type.
            this.variantFactory = service is VariantFactory ? (VariantFactory)service : this.variantFactory;
            this.calcFactory = service is CalculatorFactory ? (CalculatorFactory)service : this.calcFactory;
            this.variables = service is VariableCollection ? (VariableCollection)service : this.variables;
            this.transTable = service is TranslationTable ? (TranslationTable)service : this.transTable;
            this.unitTable = service is UnitTypeTable ? (UnitTypeTable)service : this.unitTable;
            

            customServices[serviceType] = service;
        }

        private readonly CommandDispatch commandDispatcher;        
        private readonly Hashtable customServices;
        private readonly Hashtable defaultServices; 
        
        private CalculatorFactory calcFactory;
        private VariantFactory variantFactory;
        private VariableCollection variables;
        private TranslationTable transTable;
        private UnitTypeTable unitTable;
    }
}
