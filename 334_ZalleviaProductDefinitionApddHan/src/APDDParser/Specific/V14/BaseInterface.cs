using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class BaseInterface 
    {
        [Newtonsoft.Json.JsonConstructorAttribute]
        public BaseInterface(System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> getFullDiagnosticImage, System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> readFile, System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> readParameter, System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> writeFile, System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> writeParameter)
        {
            ReadParameter = readParameter;
            WriteParameter = writeParameter;
            ReadFile = readFile;
            WriteFile = writeFile;
            GetFullDiagnosticImage = getFullDiagnosticImage;
        }
        
        [Newtonsoft.Json.JsonPropertyAttribute("ReadParameter", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> ReadParameter { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("WriteParameter", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> WriteParameter { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("ReadFile", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> ReadFile { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("WriteFile", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> WriteFile { get; }

        [Newtonsoft.Json.JsonPropertyAttribute("GetFullDiagnosticImage", Required = Newtonsoft.Json.Required.Always)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> GetFullDiagnosticImage { get; }

        public string ToJson() 
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
        
        public static BaseInterface FromJson(string data) 
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<BaseInterface>(data, new Newtonsoft.Json.JsonSerializerSettings { PreserveReferencesHandling = Newtonsoft.Json.PreserveReferencesHandling.All });
        }
    }
}
