/*
 * Defines a versioned JSON document that holds a collection of observed real-time value names,
 * plus a manager wired to a template that registers one format version, "1.00". The template keys
 * a prototype instance by its FormatVersion string. The V100 class reads by deserializing a fresh
 * instance of itself and copying ObservedRealTimeValues from it. It writes by serializing itself
 * as a whole.
 */
using System.Collections.Generic;
using Zallevia.FlexDoc;
using Newtonsoft.Json;

namespace Zallevia.SuiteFundamentals.Logic.RealTimeValuesDocument
{
    #region RealTimeValuesConfiguration
    public abstract class RealTimeValuesConfiguration : JsonDocument
    {
        public ICollection<string> ObservedRealTimeValues { get; set; }

        protected RealTimeValuesConfiguration(): base()
        {
        }
    }
    #endregion

    #region RealTimeValuesConfigurationManager
    public class RealTimeValuesConfigurationManager :
        DocumentManager<string, RealTimeValuesConfiguration>
    {
        #region public methods
        public RealTimeValuesConfigurationManager() : base()
        {
            this.Template = new RealTimeValuesConfigurationTemplate();
        }
        #endregion
    }
    #endregion

    #region RealTimeValuesConfigurationTemplate
    internal class RealTimeValuesConfigurationTemplate :
        JsonDocumentTemplate<RealTimeValuesConfiguration>
    {
        #region public methods
        public RealTimeValuesConfigurationTemplate() : base()
        {
            var doc = new RealTimeValuesConfigurationV100();
            this.RegisterDocument(doc.FormatVersion, doc);
        }
        #endregion
    }
    #endregion

    #region RealTimeValuesConfigurationV100
    public class RealTimeValuesConfigurationV100 : RealTimeValuesConfiguration
    {
        public RealTimeValuesConfigurationV100() : base()
        {
            // FormatVersion is set in the constructor, so the instance the template registers
            // already carries the key it is registered under.
            this.FormatVersion = "1.00";
        }

        #region public methods
        protected override void OpenJsonDocument(JsonReader jsonReader)
        {
            // Deserializing builds a separate instance, and only ObservedRealTimeValues is taken
            // from it; no other deserialized property is applied to this object.
            var secConf = new JsonSerializer().
                Deserialize<RealTimeValuesConfigurationV100>(jsonReader);
            ObservedRealTimeValues = secConf.ObservedRealTimeValues;
        }

        protected override void SaveJsonDocument(JsonWriter jsonWriter)
        {
            // The whole object is written, so the saved shape is whatever JsonSerializer produces
            // for the V100 type.
            new JsonSerializer().Serialize(jsonWriter, this);
        }
        #endregion
    }
    #endregion
}
