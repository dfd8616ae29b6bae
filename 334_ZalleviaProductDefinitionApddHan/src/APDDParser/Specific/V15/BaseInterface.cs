using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V15
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "9.13.26.0 (Newtonsoft.Json v13.0.0.0)")]
    public class BaseInterface 
    {
        [JsonConstructor]
        public BaseInterface(System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> getFullDiagnosticImage, System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> readFile, System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> readParameter, System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> writeFile, System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> writeParameter)
        {
            ReadParameter = readParameter;
            WriteParameter = writeParameter;
            ReadFile = readFile;
            WriteFile = writeFile;
            GetFullDiagnosticImage = getFullDiagnosticImage;
        }
        
        [JsonProperty("ReadParameter", Required = Required.Always)]
        [Required]
        public System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> ReadParameter { get;}
        
        [JsonProperty("WriteParameter", Required = Required.Always)]
        [Required]
        public System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> WriteParameter { get;}
        
        [JsonProperty("ReadFile", Required = Required.Always)]
        [Required]
        public System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> ReadFile { get;}
        
        [JsonProperty("WriteFile", Required = Required.Always)]
        [Required]
        public System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> WriteFile { get;}
        
        [JsonProperty("GetFullDiagnosticImage", Required = Required.Always)]
        [Required]
        public System.Collections.ObjectModel.ObservableCollection<ServiceInstantiation> GetFullDiagnosticImage { get;}

        public string ToJson() 
        {
            return JsonConvert.SerializeObject(this, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }

        public static BaseInterface FromJson(string data) 
        {
            return JsonConvert.DeserializeObject<BaseInterface>(data, new JsonSerializerSettings { PreserveReferencesHandling = PreserveReferencesHandling.All });
        }
    }
}
