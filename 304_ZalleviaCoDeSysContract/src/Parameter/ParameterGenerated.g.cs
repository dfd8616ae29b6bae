namespace Zallevia.CoDeSys.Contract.Parameter {
    using Zallevia.CoDeSys.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System;
    using System.AddIn.Pipeline;
    using System.ComponentModel;
    using System.Linq;
    
    
    public class ICdsParameterGeneratedRemoteObject : ContractBase, IGeneratedTypesBase {
        
        private ICdsParameter _baseObject;
        
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public ICdsParameterGeneratedRemoteObject(ICdsParameter baseObject, ServiceTypeLibrary serviceLibrary) {
            this._baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void SetDownload_262053147(bool download) {
            _baseObject.SetDownload(download);
        }
        
        public long Id {
            get {
                return _baseObject.Id;
            }
        }
        
        public bool Download {
            get {
                return _baseObject.Download;
            }
        }
        
        public Zallevia.CoDeSys.Contract.CdsChannelType ChannelType {
            get {
                return _baseObject.ChannelType;
            }
        }
        
        public bool CanSetDownload {
            get {
                return _baseObject.CanSetDownload;
            }
        }
        
        public string Value {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement)(_baseObject)).Value;
            }
            set {
                ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement)(_baseObject)).Value = value;
            }
        }
        
        public System.Guid InstanceGuid {
            get {
                return ((Zallevia.CoDeSys.Contract.IBaseObject)(_baseObject)).InstanceGuid;
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            if ((_baseObject == null)) {
                return false;
            }
            return true;
        }

        protected override void OnFinalRevoke() {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService());
            if ((lease == null)) {
                return;
            }
            try {
                lease.Unregister(this);
            }
            catch  {
            }
            System.Reflection.MethodInfo cancelMethodInfo = lease.GetType().GetMethods(((System.Reflection.BindingFlags)((System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)))).FirstOrDefault(info => (info.Name == "Cancel"));
            if ((cancelMethodInfo != null)) {
                cancelMethodInfo.Invoke(lease, null);
            }
        }
    }
    
    public class ICdsParameter2GeneratedAdapter : Zallevia.CoDeSys.Contract.Parameter.ICdsParameter2, Zallevia.CoDeSys.Contract.IInnerObjectInfo, IGeneratedTypesBase {
        
        private ContractHandle _handle;

        private ServiceTypeLibrary _serviceLibrary;

        private Zallevia.CoDeSys.Contract.Parameter.ICdsParameter2GeneratedRemoteObject _remoteObject;
        
        public ICdsParameter2GeneratedAdapter(Zallevia.CoDeSys.Contract.Parameter.ICdsParameter2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary) {
            this._remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            this._handle = ((remoteObject != null) ? new ContractHandle(remoteObject) : null);
        }
        
        public Zallevia.CoDeSys.Contract.CdsAccessRight GetAccessRight(bool online) {
            return _remoteObject.GetAccessRight_264104551(online);
        }
        
        public void SetAccessRight(bool online, Zallevia.CoDeSys.Contract.CdsAccessRight accessRight) {
            _remoteObject.SetAccessRight_374805785(online,accessRight);
        }
        
        public void SetName(Zallevia.CoDeSys.Contract.StringRef name) {
            _remoteObject.SetName_907586215(name);
        }
        
        public void SetParameterId(long newId) {
            _remoteObject.SetParameterId_1942203672(newId);
        }
        
        public void SetUnit(Zallevia.CoDeSys.Contract.StringRef unit) {
            _remoteObject.SetUnit_531789486(unit);
        }
        
        public void SetDownload(bool download) {
            _remoteObject.SetDownload_262053147(download);
        }
        
        public long GetBitOffset() {
            return _remoteObject.GetBitOffset_1091905584();
        }
        
        public long GetBitSize() {
            return _remoteObject.GetBitSize_249240914();
        }
        
        public string GetTypeString() {
            return _remoteObject.GetTypeString_1465890524();
        }
        
        public Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2 GetSubElement(string identifier) {
            return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2ObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetSubElement_256741900(identifier), _serviceLibrary)));
        }
        
        public ValueRef[] GetSubElementValues() {
            return _remoteObject.GetSubElementValues_51047103();
        }
        
        public void SetDescription(Zallevia.CoDeSys.Contract.StringRef description) {
            _remoteObject.SetDescription_1316132766(description);
        }
        
        public void SetSubElementValues(ValueRef[] values) {
            _remoteObject.SetSubElementValues_1165363063(values);
        }
        
        public bool AlwaysMapping {
            get {
                return _remoteObject.AlwaysMapping;
            }
            set {
                _remoteObject.AlwaysMapping = value;
            }
        }
        
        public Zallevia.CoDeSys.Contract.CdsAlwaysMappingMode AlwaysMappingMode {
            get {
                return _remoteObject.AlwaysMappingMode;
            }
            set {
                _remoteObject.AlwaysMappingMode = value;
            }
        }
        
        public bool ConstantValue {
            get {
                return _remoteObject.ConstantValue;
            }
            set {
                _remoteObject.ConstantValue = value;
            }
        }
        
        public bool CreateDownloadStructure {
            get {
                return _remoteObject.CreateDownloadStructure;
            }
            set {
                _remoteObject.CreateDownloadStructure = value;
            }
        }
        
        public Zallevia.CoDeSys.Contract.Parameter.CdsDiagType DiagType {
            get {
                return _remoteObject.DiagType;
            }
            set {
                _remoteObject.DiagType = value;
            }
        }
        
        public bool DisableMapping {
            get {
                return _remoteObject.DisableMapping;
            }
            set {
                _remoteObject.DisableMapping = value;
            }
        }
        
        public string DownloadedValue {
            get {
                return _remoteObject.DownloadedValue;
            }
        }
        
        public string DriverSpecific {
            get {
                return _remoteObject.DriverSpecific;
            }
            set {
                _remoteObject.DriverSpecific = value;
            }
        }
        
        public string FbInstanceVariable {
            get {
                return _remoteObject.FbInstanceVariable;
            }
            set {
                _remoteObject.FbInstanceVariable = value;
            }
        }

        public Zallevia.CoDeSys.Contract.ICdsConnector GetAssociatedConnector {
            get {
                return ((Zallevia.CoDeSys.Contract.ICdsConnector)(Zallevia.CoDeSys.Contract.ICdsConnectorObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetAssociatedConnector, _serviceLibrary)));
            }
        }
        
        public string IecType {
            get {
                return _remoteObject.IecType;
            }
            set {
                _remoteObject.IecType = value;
            }
        }
        
        public long IndexInDevDesc {
            get {
                return _remoteObject.IndexInDevDesc;
            }
        }
        
        public bool IsFileType {
            get {
                return _remoteObject.IsFileType;
            }
        }
        
        public uint LogicalMapOffset {
            get {
                return _remoteObject.LogicalMapOffset;
            }
        }
        
        public uint LogicalMapSize {
            get {
                return _remoteObject.LogicalMapSize;
            }
        }
        
        public bool LogicalParameter {
            get {
                return _remoteObject.LogicalParameter;
            }
            set {
                _remoteObject.LogicalParameter = value;
            }
        }
        
        public bool MapOnlyNew {
            get {
                return _remoteObject.MapOnlyNew;
            }
        }
        
        public bool NoManualAddress {
            get {
                return _remoteObject.NoManualAddress;
            }
        }
        
        public bool OnlineChangeEnabled {
            get {
                return _remoteObject.OnlineChangeEnabled;
            }
            set {
                _remoteObject.OnlineChangeEnabled = value;
            }
        }
        
        public string OnlineHelpUrl {
            get {
                return _remoteObject.OnlineHelpUrl;
            }
        }
        
        public bool OnlineParameter {
            get {
                return _remoteObject.OnlineParameter;
            }
            set {
                _remoteObject.OnlineParameter = value;
            }
        }
        
        public string ParamType {
            get {
                return _remoteObject.ParamType;
            }
        }
        
        public bool PreparedValueAccess {
            get {
                return _remoteObject.PreparedValueAccess;
            }
            set {
                _remoteObject.PreparedValueAccess = value;
            }
        }
        
        public Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSection Section {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSection)(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.Section, _serviceLibrary)));
            }
        }
        
        public bool TraceSystemRecord {
            get {
                return _remoteObject.TraceSystemRecord;
            }
        }
        
        public bool UseRefactoring {
            get {
                return _remoteObject.UseRefactoring;
            }
            set {
                _remoteObject.UseRefactoring = value;
            }
        }

        public string InnerTypeName {
            get {
                return _remoteObject.InnerTypeName;
            }
        }
        
        public string[] InnerInterfaces {
            get {
                return _remoteObject.InnerInterfaces;
            }
        }
        
        public long Id {
            get {
                return _remoteObject.Id;
            }
        }
        
        public bool Download {
            get {
                return _remoteObject.Download;
            }
        }
        
        public Zallevia.CoDeSys.Contract.CdsChannelType ChannelType {
            get {
                return _remoteObject.ChannelType;
            }
        }
        
        public bool CanSetDownload {
            get {
                return _remoteObject.CanSetDownload;
            }
        }
        
        public string Value {
            get {
                return _remoteObject.Value;
            }
            set {
                _remoteObject.Value = value;
            }
        }
        
        public System.Guid InstanceGuid {
            get {
                return _remoteObject.InstanceGuid;
            }
        }
        
        public string DefaultValue {
            get {
                return _remoteObject.DefaultValue;
            }
            set {
                _remoteObject.DefaultValue = value;
            }
        }
        
        public string Description {
            get {
                return _remoteObject.Description;
            }
        }
        
        public string DescriptionDefault {
            get {
                return _remoteObject.DescriptionDefault;
            }
        }
        
        public Zallevia.CoDeSys.Contract.StringRef DescriptionStringRef {
            get {
                return _remoteObject.DescriptionStringRef;
            }
        }
        
        public long EditorPositionId {
            get {
                return _remoteObject.EditorPositionId;
            }
            set {
                _remoteObject.EditorPositionId = value;
            }
        }
        
        public string Identifier {
            get {
                return _remoteObject.Identifier;
            }
        }
        
        public bool HasBaseType {
            get {
                return _remoteObject.HasBaseType;
            }
        }
        
        public bool HasSubelements {
            get {
                return _remoteObject.HasSubelements;
            }
        }
        
        public Zallevia.CoDeSys.Contract.EnumerationValue EnumerationValue {
            get {
                return _remoteObject.EnumerationValue;
            }
            set {
                _remoteObject.EnumerationValue = value;
            }
        }
        
        public Zallevia.CoDeSys.Contract.EnumerationValue[] EnumerationValues {
            get {
                return _remoteObject.EnumerationValues;
            }
        }
        
        public string[] FilterFlags {
            get {
                return _remoteObject.FilterFlags;
            }
        }
        
        public bool IsEnumeration {
            get {
                return _remoteObject.IsEnumeration;
            }
        }
        
        public bool IsRangeType {
            get {
                return _remoteObject.IsRangeType;
            }
        }
        
        public bool IsUnion {
            get {
                return _remoteObject.IsUnion;
            }
        }
        
        public long LanguageModelPositionId {
            get {
                return _remoteObject.LanguageModelPositionId;
            }
            set {
                _remoteObject.LanguageModelPositionId = value;
            }
        }
        
        public string MinValue {
            get {
                return _remoteObject.MinValue;
            }
            set {
                _remoteObject.MinValue = value;
            }
        }
        
        public string MaxValue {
            get {
                return _remoteObject.MaxValue;
            }
            set {
                _remoteObject.MaxValue = value;
            }
        }
        
        public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2> SubElements {
            get {
                return CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2>(_remoteObject.SubElements, ((System.Converter<object, Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2>)(generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2>(generatedRemoteObject))), ((System.Converter<Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2, object>)(adapter => ((object)(_serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2>(adapter))))));
            }
        }
        
        public string Unit {
            get {
                return _remoteObject.Unit;
            }
        }
        
        public string UnitDefault {
            get {
                return _remoteObject.UnitDefault;
            }
        }
        
        public Zallevia.CoDeSys.Contract.StringRef UnitStringRef {
            get {
                return _remoteObject.UnitStringRef;
            }
        }
        
        public string UserComment {
            get {
                return _remoteObject.UserComment;
            }
            set {
                _remoteObject.UserComment = value;
            }
        }
        
        public string VisibleName {
            get {
                return _remoteObject.VisibleName;
            }
        }
        
        public string VisibleNameDefault {
            get {
                return _remoteObject.VisibleNameDefault;
            }
        }
        
        public Zallevia.CoDeSys.Contract.StringRef VisibleNameStringRef {
            get {
                return _remoteObject.VisibleNameStringRef;
            }
        }
        
        public string WatchFbInstanceVariable {
            get {
                return _remoteObject.WatchFbInstanceVariable;
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            return !((_remoteObject == null));
        }

        public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch (Exception exc) {
            }
            _remoteObject = null;
        }

        ~ICdsParameter2GeneratedAdapter() {
            this.Destroy();
        }
    }
    
    public class ICdsParameter2GeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private Zallevia.CoDeSys.Contract.Parameter.ICdsParameter2 _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public ICdsParameter2GeneratedRemoteObject(Zallevia.CoDeSys.Contract.Parameter.ICdsParameter2 baseObject, ServiceTypeLibrary serviceLibrary) {
            this._baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public Zallevia.CoDeSys.Contract.CdsAccessRight GetAccessRight_264104551(bool online) {
            return _baseObject.GetAccessRight(online);
        }
        
        public void SetAccessRight_374805785(bool online, Zallevia.CoDeSys.Contract.CdsAccessRight accessRight) {
            _baseObject.SetAccessRight(online,accessRight);
        }
        
        public void SetName_907586215(Zallevia.CoDeSys.Contract.StringRef name) {
            _baseObject.SetName(name);
        }
        
        public void SetParameterId_1942203672(long newId) {
            _baseObject.SetParameterId(newId);
        }
        
        public void SetUnit_531789486(Zallevia.CoDeSys.Contract.StringRef unit) {
            _baseObject.SetUnit(unit);
        }
        
        public void SetDownload_262053147(bool download) {
            ((Zallevia.CoDeSys.Contract.Parameter.ICdsParameter)(_baseObject)).SetDownload(download);
        }
        
        public long GetBitOffset_1091905584() {
            return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).GetBitOffset();
        }
        
        public long GetBitSize_249240914() {
            return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).GetBitSize();
        }
        
        public string GetTypeString_1465890524() {
            return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).GetTypeString();
        }
        
        public object GetSubElement_256741900(string identifier) {
            return Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2ObjectCreator0.CreateGeneratedRemoteObject(((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).GetSubElement(identifier), _serviceLibrary);
        }
        
        public ValueRef[] GetSubElementValues_51047103() {
            return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).GetSubElementValues();
        }
        
        public void SetDescription_1316132766(Zallevia.CoDeSys.Contract.StringRef description) {
            ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).SetDescription(description);
        }
        
        public void SetSubElementValues_1165363063(ValueRef[] values) {
            ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).SetSubElementValues(values);
        }
        
        public bool AlwaysMapping {
            get {
                return _baseObject.AlwaysMapping;
            }
            set {
                _baseObject.AlwaysMapping = value;
            }
        }
        
        public Zallevia.CoDeSys.Contract.CdsAlwaysMappingMode AlwaysMappingMode {
            get {
                return _baseObject.AlwaysMappingMode;
            }
            set {
                _baseObject.AlwaysMappingMode = value;
            }
        }
        
        public bool ConstantValue {
            get {
                return _baseObject.ConstantValue;
            }
            set {
                _baseObject.ConstantValue = value;
            }
        }
        
        public bool CreateDownloadStructure {
            get {
                return _baseObject.CreateDownloadStructure;
            }
            set {
                _baseObject.CreateDownloadStructure = value;
            }
        }
        
        public Zallevia.CoDeSys.Contract.Parameter.CdsDiagType DiagType {
            get {
                return _baseObject.DiagType;
            }
            set {
                _baseObject.DiagType = value;
            }
        }
        
        public bool DisableMapping {
            get {
                return _baseObject.DisableMapping;
            }
            set {
                _baseObject.DisableMapping = value;
            }
        }
        
        public string DownloadedValue {
            get {
                return _baseObject.DownloadedValue;
            }
        }
        
        public string DriverSpecific {
            get {
                return _baseObject.DriverSpecific;
            }
            set {
                _baseObject.DriverSpecific = value;
            }
        }
        
        public string FbInstanceVariable {
            get {
                return _baseObject.FbInstanceVariable;
            }
            set {
                _baseObject.FbInstanceVariable = value;
            }
        }
        
        public object GetAssociatedConnector {
            get {
                return Zallevia.CoDeSys.Contract.ICdsConnectorObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetAssociatedConnector, _serviceLibrary);
            }
        }
        
        public string IecType {
            get {
                return _baseObject.IecType;
            }
            set {
                _baseObject.IecType = value;
            }
        }
        
        public long IndexInDevDesc {
            get {
                return _baseObject.IndexInDevDesc;
            }
        }
        
        public bool IsFileType {
            get {
                return _baseObject.IsFileType;
            }
        }
        
        public uint LogicalMapOffset {
            get {
                return _baseObject.LogicalMapOffset;
            }
        }
        
        public uint LogicalMapSize {
            get {
                return _baseObject.LogicalMapSize;
            }
        }
        
        public bool LogicalParameter {
            get {
                return _baseObject.LogicalParameter;
            }
            set {
                _baseObject.LogicalParameter = value;
            }
        }
        
        public bool MapOnlyNew {
            get {
                return _baseObject.MapOnlyNew;
            }
        }
        
        public bool NoManualAddress {
            get {
                return _baseObject.NoManualAddress;
            }
        }
        
        public bool OnlineChangeEnabled {
            get {
                return _baseObject.OnlineChangeEnabled;
            }
            set {
                _baseObject.OnlineChangeEnabled = value;
            }
        }
        
        public string OnlineHelpUrl {
            get {
                return _baseObject.OnlineHelpUrl;
            }
        }
        
        public bool OnlineParameter {
            get {
                return _baseObject.OnlineParameter;
            }
            set {
                _baseObject.OnlineParameter = value;
            }
        }
        
        public string ParamType {
            get {
                return _baseObject.ParamType;
            }
        }
        
        public bool PreparedValueAccess {
            get {
                return _baseObject.PreparedValueAccess;
            }
            set {
                _baseObject.PreparedValueAccess = value;
            }
        }
        
        public object Section {
            get {
                return Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSectionObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Section, _serviceLibrary);
            }
        }
        
        public bool TraceSystemRecord {
            get {
                return _baseObject.TraceSystemRecord;
            }
        }
        
        public bool UseRefactoring {
            get {
                return _baseObject.UseRefactoring;
            }
            set {
                _baseObject.UseRefactoring = value;
            }
        }
        
        public string InnerTypeName {
            get {
                return ((Zallevia.CoDeSys.Contract.IInnerObjectInfo)(_baseObject)).InnerTypeName;
            }
        }
        
        public string[] InnerInterfaces {
            get {
                return ((Zallevia.CoDeSys.Contract.IInnerObjectInfo)(_baseObject)).InnerInterfaces;
            }
        }
        
        public long Id {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsParameter)(_baseObject)).Id;
            }
        }
        
        public bool Download {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsParameter)(_baseObject)).Download;
            }
        }
        
        public Zallevia.CoDeSys.Contract.CdsChannelType ChannelType {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsParameter)(_baseObject)).ChannelType;
            }
        }
        
        public bool CanSetDownload {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsParameter)(_baseObject)).CanSetDownload;
            }
        }
        
        public string Value {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement)(_baseObject)).Value;
            }
            set {
                ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement)(_baseObject)).Value = value;
            }
        }
        
        public System.Guid InstanceGuid {
            get {
                return ((Zallevia.CoDeSys.Contract.IBaseObject)(_baseObject)).InstanceGuid;
            }
        }
        
        public string DefaultValue {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).DefaultValue;
            }
            set {
                ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).DefaultValue = value;
            }
        }
        
        public string Description {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).Description;
            }
        }
        
        public string DescriptionDefault {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).DescriptionDefault;
            }
        }
        
        public Zallevia.CoDeSys.Contract.StringRef DescriptionStringRef {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).DescriptionStringRef;
            }
        }
        
        public long EditorPositionId {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).EditorPositionId;
            }
            set {
                ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).EditorPositionId = value;
            }
        }
        
        public string Identifier {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).Identifier;
            }
        }
        
        public bool HasBaseType {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).HasBaseType;
            }
        }
        
        public bool HasSubelements {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).HasSubelements;
            }
        }
        
        public Zallevia.CoDeSys.Contract.EnumerationValue EnumerationValue {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).EnumerationValue;
            }
            set {
                ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).EnumerationValue = value;
            }
        }
        
        public Zallevia.CoDeSys.Contract.EnumerationValue[] EnumerationValues {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).EnumerationValues;
            }
        }
        
        public string[] FilterFlags {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).FilterFlags;
            }
        }
        
        public bool IsEnumeration {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).IsEnumeration;
            }
        }
        
        public bool IsRangeType {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).IsRangeType;
            }
        }
        
        public bool IsUnion {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).IsUnion;
            }
        }
        
        public long LanguageModelPositionId {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).LanguageModelPositionId;
            }
            set {
                ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).LanguageModelPositionId = value;
            }
        }
        
        public string MinValue {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).MinValue;
            }
            set {
                ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).MinValue = value;
            }
        }
        
        public string MaxValue {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).MaxValue;
            }
            set {
                ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).MaxValue = value;
            }
        }
        
        public System.AddIn.Contract.IListContract<object> SubElements {
            get {
                return CollectionAdapters.ToIListContract<Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2, object>(System.Linq.Enumerable.ToList(((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).SubElements), ((System.Converter<Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2, object>)(realValue => ((object)(_serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2>(realValue))))), ((System.Converter<object, Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2>)(generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2>(generatedRemoteObject))));
            }
        }
        
        public string Unit {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).Unit;
            }
        }
        
        public string UnitDefault {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).UnitDefault;
            }
        }
        
        public Zallevia.CoDeSys.Contract.StringRef UnitStringRef {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).UnitStringRef;
            }
        }
        
        public string UserComment {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).UserComment;
            }
            set {
                ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).UserComment = value;
            }
        }
        
        public string VisibleName {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).VisibleName;
            }
        }
        
        public string VisibleNameDefault {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).VisibleNameDefault;
            }
        }
        
        public Zallevia.CoDeSys.Contract.StringRef VisibleNameStringRef {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).VisibleNameStringRef;
            }
        }
        
        public string WatchFbInstanceVariable {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2)(_baseObject)).WatchFbInstanceVariable;
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            if ((_baseObject == null)) {
                return false;
            }
            return true;
        }

        protected override void OnFinalRevoke() {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService());
            if ((lease == null)) {
                return;
            }
            try {
                lease.Unregister(this);
            }
            catch  {
            }
            System.Reflection.MethodInfo cancelMethodInfo = lease.GetType().GetMethods(((System.Reflection.BindingFlags)((System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)))).FirstOrDefault(info => (info.Name == "Cancel"));
            if ((cancelMethodInfo != null)) {
                cancelMethodInfo.Invoke(lease, null);
            }
        }
    }
    
    public class ICdsParameterSectionGeneratedAdapter : ICdsParameterSection, IInnerObjectInfo, IGeneratedTypesBase {
        
        private ContractHandle _handle;

        private ServiceTypeLibrary _serviceLibrary;

        private ICdsParameterSectionGeneratedRemoteObject _remoteObject;
        
        public ICdsParameterSectionGeneratedAdapter(ICdsParameterSectionGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary) {
            this._remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            this._handle = ((remoteObject != null) ? new ContractHandle(remoteObject) : null);
        }

        public void SetName(Zallevia.CoDeSys.Contract.StringRef name) {
            _remoteObject.SetName_907586215(name);
        }
        
        public void SetDescription(Zallevia.CoDeSys.Contract.StringRef description) {
            _remoteObject.SetDescription_1316132766(description);
        }
        
        public int AddSubSection(Zallevia.CoDeSys.Contract.StringRef name, Zallevia.CoDeSys.Contract.StringRef description, int index) {
            return _remoteObject.AddSubSection_134544973(name,description,index);
        }
        
        public void RemoveSubSection(int id) {
            _remoteObject.RemoveSubSection_729584508(id);
        }
        
        public string Description {
            get {
                return _remoteObject.Description;
            }
        }
        
        public int Id {
            get {
                return _remoteObject.Id;
            }
        }
        
        public string Name {
            get {
                return _remoteObject.Name;
            }
        }
        
        public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSection> SubSections {
            get {
                return CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSection>(_remoteObject.SubSections, ((System.Converter<object, Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSection>)(generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSection>(generatedRemoteObject))), ((System.Converter<Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSection, object>)(adapter => ((object)(_serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSection>(adapter))))));
            }
        }
        
        public Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSection Section {
            get {
                return ((Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSection)(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSectionObjectCreator0.CreateGeneratedAdapter(_remoteObject.Section, _serviceLibrary)));
            }
        }
        
        public string InnerTypeName {
            get {
                return _remoteObject.InnerTypeName;
            }
        }
        
        public string[] InnerInterfaces {
            get {
                return _remoteObject.InnerInterfaces;
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            return !((_remoteObject == null));
        }

        public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch (Exception exc) {
            }
            _remoteObject = null;
        }

        ~ICdsParameterSectionGeneratedAdapter() {
            this.Destroy();
        }
    }
}
