/*
 * Wraps a parameter or data element in the matching pipeline type, in two stages.
 * CreateGeneratedRemoteObject takes a live object and tests it against four interfaces in a fixed
 * order. It wraps the object in the remote object for the first match. CreateGeneratedAdapter
 * takes such a remote object and wraps it in the adapter of the same kind. Both return null for
 * null input, for an object of no listed type, or when the new wrapper reports itself not valid,
 * so a plain interface instance passed to the adapter stage yields null.
 */
using System.AddIn.Pipeline;
using System.Diagnostics;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract.Parameter
{
    /// <summary>
    /// Erzeugt Dispatching-fähige Objekte
    /// </summary>
    public static class ICdsDataElementObjectCreator0
    {
        /// <summary>
        /// Returns the remote-object wrapper typed as object, so callers cast to the type they
        /// expect. A null result means the input was null, matched none of the four interfaces, or
        /// produced a wrapper that failed its validity check.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            // The order of the type tests decides the wrapper, because the first matching test
            // returns at once. For example, an object implementing both ICdsParameter2 and
            // ICdsDataElement gets ICdsParameter2GeneratedRemoteObject. Moving a test changes
            // which wrapper such objects get.
            var originalCdsParameter2Contract = originalObject as Zallevia.CoDeSys.Contract.Parameter.ICdsParameter2;
            if(originalCdsParameter2Contract != null)
            {
                var cdsParameter2Contract = new Zallevia.CoDeSys.Contract.Parameter.ICdsParameter2GeneratedRemoteObject(originalCdsParameter2Contract, serviceTypeLibrary);
                // In a debug build the assert reports an invalid wrapper. In a release build
                // Debug.Assert is compiled out and only the following check remains, which turns
                // the failure into a null return.
                Debug.Assert(cdsParameter2Contract.IsGeneratedPipeElementValid(), "Nach der Erzeugung muss das Objekt einen gültigen Wert liefern");
                if (!cdsParameter2Contract.IsGeneratedPipeElementValid())
				{
                    return null;
                }
                return cdsParameter2Contract;
            }
            var originalCdsDataElement2Contract = originalObject as Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2;
            if(originalCdsDataElement2Contract != null)
            {
                var cdsDataElement2Contract = new Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2GeneratedRemoteObject(originalCdsDataElement2Contract, serviceTypeLibrary);
                Debug.Assert(cdsDataElement2Contract.IsGeneratedPipeElementValid(), "Nach der Erzeugung muss das Objekt einen gültigen Wert liefern");
                if (!cdsDataElement2Contract.IsGeneratedPipeElementValid())
				{
                    return null;
                }
                return cdsDataElement2Contract;
            }
            var originalCdsParameterContract = originalObject as Zallevia.CoDeSys.Contract.Parameter.ICdsParameter;
            if(originalCdsParameterContract != null)
            {
                var cdsParameterContract = new Zallevia.CoDeSys.Contract.Parameter.ICdsParameterGeneratedRemoteObject(originalCdsParameterContract, serviceTypeLibrary);
                Debug.Assert(cdsParameterContract.IsGeneratedPipeElementValid(), "Nach der Erzeugung muss das Objekt einen gültigen Wert liefern");
                if (!cdsParameterContract.IsGeneratedPipeElementValid())
				{
                    return null;
                }
                return cdsParameterContract;
            }
            var originalCdsDataElementContract = originalObject as Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement;
            if(originalCdsDataElementContract != null)
            {
                var cdsDataElementContract = new Zallevia.CoDeSys.Contract.Parameter.ICdsDataElementGeneratedRemoteObject(originalCdsDataElementContract, serviceTypeLibrary);
                Debug.Assert(cdsDataElementContract.IsGeneratedPipeElementValid(), "Nach der Erzeugung muss das Objekt einen gültigen Wert liefern");
                if (!cdsDataElementContract.IsGeneratedPipeElementValid())
				{
                    return null;
                }
                return cdsDataElementContract;
            }
            // Reached when the object implements none of the four interfaces; an unknown type
            // gives null, not an exception.
            return null;
        }

        /// <summary>
        /// Expects a value produced by CreateGeneratedRemoteObject and wraps it in the adapter of
        /// the same kind, testing in the order parameter 2, data element 2, parameter, data
        /// element. The tests are on the concrete remote-object classes, so a raw interface
        /// instance or a remote object of any other kind falls through to null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            var originalCdsParameter2Contract = originalObject as Zallevia.CoDeSys.Contract.Parameter.ICdsParameter2GeneratedRemoteObject;
            if(originalCdsParameter2Contract != null)
            {
                var cdsParameter2Contract = new Zallevia.CoDeSys.Contract.Parameter.ICdsParameter2GeneratedAdapter(originalCdsParameter2Contract, serviceTypeLibrary);
                Debug.Assert(cdsParameter2Contract.IsGeneratedPipeElementValid(), "Nach der Erzeugung muss das Objekt einen gültigen Wert liefern");
                if (!cdsParameter2Contract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return cdsParameter2Contract;
            }
            var originalCdsDataElement2Contract = originalObject as Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2GeneratedRemoteObject;
            if(originalCdsDataElement2Contract != null)
            {
                var cdsDataElement2Contract = new Zallevia.CoDeSys.Contract.Parameter.ICdsDataElement2GeneratedAdapter(originalCdsDataElement2Contract, serviceTypeLibrary);
                Debug.Assert(cdsDataElement2Contract.IsGeneratedPipeElementValid(), "Nach der Erzeugung muss das Objekt einen gültigen Wert liefern");
                if (!cdsDataElement2Contract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return cdsDataElement2Contract;
            }
            var originalCdsParameterContract = originalObject as Zallevia.CoDeSys.Contract.Parameter.ICdsParameterGeneratedRemoteObject;
            if(originalCdsParameterContract != null)
            {
                var cdsParameterContract = new Zallevia.CoDeSys.Contract.Parameter.ICdsParameterGeneratedAdapter(originalCdsParameterContract, serviceTypeLibrary);
                Debug.Assert(cdsParameterContract.IsGeneratedPipeElementValid(), "Nach der Erzeugung muss das Objekt einen gültigen Wert liefern");
                if (!cdsParameterContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return cdsParameterContract;
            }
            var originalCdsDataElementContract = originalObject as Zallevia.CoDeSys.Contract.Parameter.ICdsDataElementGeneratedRemoteObject;
            if(originalCdsDataElementContract != null)
            {
                var cdsDataElementContract = new Zallevia.CoDeSys.Contract.Parameter.ICdsDataElementGeneratedAdapter(originalCdsDataElementContract, serviceTypeLibrary);
                Debug.Assert(cdsDataElementContract.IsGeneratedPipeElementValid(), "Nach der Erzeugung muss das Objekt einen gültigen Wert liefern");
                // As in the first stage, an adapter that reports itself invalid is handed back as
                // null rather than returned.
                if (!cdsDataElementContract.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return cdsDataElementContract;
            }
            return null;
        }
    }
}
