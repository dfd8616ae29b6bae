using System.Xml.Serialization;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_101.Schemas.IODD_Classes
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wscf", "0.7.6319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.io-link.com/IODD/2009/11", TypeName="UserInterfaceT")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.io-link.com/IODD/2009/11", IsNullable=true, ElementName="UserInterfaceT")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UserInterfaceT
    {
        private MenuCollectionT menuCollectionField;
        private MenuSetT observerRoleMenuSetField;
        private MenuSetT maintenanceRoleMenuSetField;
        private MenuSetT specialistRoleMenuSetField;

        public UserInterfaceT()
        {
        }

        public UserInterfaceT(MenuCollectionT menuCollection, MenuSetT observerRoleMenuSet, MenuSetT maintenanceRoleMenuSet, MenuSetT specialistRoleMenuSet)
        {
            this.menuCollectionField = menuCollection;
            this.observerRoleMenuSetField = observerRoleMenuSet;
            this.maintenanceRoleMenuSetField = maintenanceRoleMenuSet;
            this.specialistRoleMenuSetField = specialistRoleMenuSet;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MenuCollection")]
        public MenuCollectionT MenuCollection {
            get {
                return this.menuCollectionField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("MenuCollection");
                }
                if (((object)this.menuCollectionField != (object)value)) {
                    this.menuCollectionField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="ObserverRoleMenuSet")]
        public MenuSetT ObserverRoleMenuSet {
            get {
                return this.observerRoleMenuSetField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ObserverRoleMenuSet");
                }
                if (((object)this.observerRoleMenuSetField != (object)value)) {
                    this.observerRoleMenuSetField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="MaintenanceRoleMenuSet")]
        public MenuSetT MaintenanceRoleMenuSet {
            get {
                return this.maintenanceRoleMenuSetField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("MaintenanceRoleMenuSet");
                }
                if (((object)this.maintenanceRoleMenuSetField != (object)value)) {
                    this.maintenanceRoleMenuSetField = value;
                }
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="SpecialistRoleMenuSet")]
        public MenuSetT SpecialistRoleMenuSet {
            get {
                return this.specialistRoleMenuSetField;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("SpecialistRoleMenuSet");
                }
                if (((object)this.specialistRoleMenuSetField != (object)value)) {
                    this.specialistRoleMenuSetField = value;
                }
            }
        }
    }
}
