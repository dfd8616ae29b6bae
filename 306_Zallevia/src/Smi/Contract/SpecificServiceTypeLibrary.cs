/*
 * Type library for this contract assembly. It stores the dispatcher, pipe-element resolver and
 * view cache it is given. For ISmiTcpConnection and ISmiTcpService, it registers the
 * remote-object, adapter and object-creator types that carry each interface across the boundary.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
// Auto-generated file, edits will be discarded
namespace Zallevia.Smi.Contract
{
  public class SpecificServiceTypeLibrary : ServiceTypeLibrary
  {
    public SpecificServiceTypeLibrary(IDispatcherService uiDispatcher, IPipeElementResolver pipeElementResolver, IGlobalViewCache globalViewChache)
    {
      DispatcherService = uiDispatcher;
      PipeElementResolver = pipeElementResolver;
      GlobalViewCache = globalViewChache;
      RegisterType(typeof(ISmiTcpConnection), new PipeElementsMapper(typeof(ISmiTcpConnection), typeof(ISmiTcpConnectionGeneratedRemoteObject), typeof(ISmiTcpConnectionGeneratedAdapter), typeof(ISmiTcpConnectionObjectCreator0)));
      RegisterType(typeof(ISmiTcpService), new PipeElementsMapper(typeof(ISmiTcpService), typeof(ISmiTcpServiceGeneratedRemoteObject), typeof(ISmiTcpServiceGeneratedAdapter), typeof(ISmiTcpServiceObjectCreator0)));
    }

    public override object CreateListAdapter<U>(object listContract)
    {
      // The list contract must be an IListContract<object>, or the cast throws
      // InvalidCastException. Elements become U through CreateAdapterObject<U> when read and go
      // back through CreateRemoteObject<U> when written.
      return CollectionAdapters.ToIList((IListContract<object>)listContract, new Converter<object, U>(CreateAdapterObject<U>), new Converter<U, object>(CreateRemoteObject<U>));
    }
  }

}
