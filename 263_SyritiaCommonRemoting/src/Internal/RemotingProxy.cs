using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using Syritia.CommonRemoting;
using Arp.Base.Rsc.Commons.Services;

namespace Syritia.CommonRemoting.Internal
{
    [Switch("Syritia.Remoting", typeof(SourceSwitch))]    
    internal class RemotingProxy : RealProxy
    {
        #region Static

        private static TraceSource trace = new TraceSource("Syritia.Remoting");

        #endregion Static

        #region Fields

        private Dictionary<string, short> methodIndices = new Dictionary<string,short>(20);

        // Hint: Is required starting from .NET 4.5 to support object graphs containting
        //       the ByRef semantic for messages sent from the client to the server, because 
        //       the method ReturnMessage() requires the out parameters in the same
        //       order as the out parameters in the signature of the invokable, which 
        //       seems to have changed starting from .NET 4.5.
        private Dictionary<string, SyritiaMarshalType[]> inMarshalling = new Dictionary<string, SyritiaMarshalType[]>(20);
        private Dictionary<string, SyritiaMarshalType[]> outMarshalling = new Dictionary<string, SyritiaMarshalType[]>(20);
        private RemotingVersion remotingVersion;
        private Type serviceType;
        private short serviceHandle;

        // serviceProviderHandle is only used for the predefined services Remoting1, Remoting2
        // and Remoting3 when seen in the context of a inner call. See SYRITIA-3573 and SYRITIA-3574.
        private short serviceProviderHandle;
        private TransportSink transport;
        private IClientFormatterSink formatter;

        #endregion Fields

        #region Constructors

        private RemotingProxy(Type serviceType, TransportSink transport, RemotingVersion remotingVersion, short serviceHandle, short serviceProviderHandle)
            : base(serviceType)
        {
            this.Init(serviceType, transport, remotingVersion, serviceHandle, serviceProviderHandle);
        }

        #endregion Constructors

        #region Methods

        private void Init(Type serviceType, TransportSink transport, RemotingVersion remotingVersion, short serviceHandle, short serviceProviderHandle)
        {
            this.remotingVersion = remotingVersion;

            this.transport = transport;

            this.serviceHandle = serviceHandle;
            this.serviceProviderHandle = serviceProviderHandle;

            this.serviceType = serviceType;

            if (CommonRemotingProvider.GetServiceVersion(this.serviceType) == RemotingVersion.Version1)
            {
                formatter = new ClientFormatter1Sink(transport.RemotingStream); 
            }
            else if (remotingVersion <= RemotingVersion.Version2)
            {
                formatter = new ClientFormatter2Sink(transport.RemotingStream);
            }
            else if (remotingVersion <= RemotingVersion.Version3)
            {
                formatter = new ClientFormatter3Sink(transport.RemotingStream);
            }
            else
            {
                formatter = new ClientFormatter4Sink(transport.RemotingStream);
            }

            ArrayList methodNames = new ArrayList(20);

            // Hint: A service interface may extend multiple interfaces
            //       that are derived from a base interface. According
            //       to https://msdn.microsoft.com/en-us/library/system.type.getinterfaces.aspx
            //       When this method is called for an interface type, the sequence is
            //       returned in depth-first order. Therefore, the most derived interface
            //       is returned first, its parent (or first parent if it has more than one)
            //       is returned second, and each successive level of inheritance is traversed
            //       from derived types to base types.
            //
            //       Use of Fabasoft.Remoting.Versioning i.e. an interface with overloaded
            //       methods is not supported in remoting2 and therefore not supported
            //       by the line of code below. The recent implementation would even
            //       break if we detect overloaded methods because we would try adding the
            //       same key twice or more times to methodIndices, inMarshalling or outMarshalling                              

            ArrayList interfaces = new ArrayList(this.serviceType.GetInterfaces());
            interfaces.Add(this.serviceType);
            var serviceInterfaceNeedsEnumeratingMethodsByName = false;
            foreach (Type type in interfaces)
            {
                MethodInfo[] methodInfos = type.GetMethods();
                foreach (MethodInfo methodInfo in methodInfos)
                {
                    short methodIndex = this.GetMethodIndex(methodInfo);
                    if (methodIndex > 0)
                    {
                        methodIndices.Add(methodInfo.Name, methodIndex);
                    }
                    else
                    {
                        serviceInterfaceNeedsEnumeratingMethodsByName = true;
                    }

                    methodNames.Add(methodInfo.Name);

                    // Hint: syritiaService.Remoting.Versioning.MethodAttribute is not supported
                    //       and was removed after 1.7.5

                    ParameterInfo[] parameterInfos = methodInfo.GetParameters();
                    List<SyritiaMarshalType> inMarshallingTypes = new List<SyritiaMarshalType>(20);
                    List<SyritiaMarshalType> outMarshallingTypes = new List<SyritiaMarshalType>(20);
                    foreach (ParameterInfo parameterInfo in parameterInfos)
                    {
                        SyritiaMarshalType marshalType = RemotingFormatter.GetMarshalType(parameterInfo.GetCustomAttributes(false));
                        if (parameterInfo.ParameterType.IsByRef)
                            outMarshallingTypes.Add(marshalType);
                        else
                            inMarshallingTypes.Add(marshalType);
                    }

                    if (methodInfo.ReturnParameter.ParameterType != typeof(void))
                    {
                        SyritiaMarshalType marshalType = RemotingFormatter.GetMarshalType(methodInfo.ReturnParameter.GetCustomAttributes(false));
                        outMarshallingTypes.Add(marshalType);
                    }

                    try
                    {
                        // it might be (anonymously) overloaded
                        inMarshalling.Add(methodInfo.Name, inMarshallingTypes.ToArray());
                        outMarshalling.Add(methodInfo.Name, outMarshallingTypes.ToArray());
                    }
                    catch (ArgumentException)
                    {
                        throw new CommonRemotingClientException("Invalid Service: overloading of methods not supported");
                    }

                }
            }

            if (serviceInterfaceNeedsEnumeratingMethodsByName)
            {
                // if not all methods are decorated using the 'methodIndex' attribute,
                // then the indices are assigned based on the method name in alphabetical order.
                // For this reason the methods with custom attribute are always first in the 
                // list and receive smaller index values. First the method name list has to be
                // sorted.
                methodNames.Sort();
                int methodIndex = this.methodIndices.Count + 1;
                foreach (string methodName in methodNames)
                    if (!this.methodIndices.ContainsKey(methodName))
                        this.methodIndices.Add(methodName, (short)methodIndex++);
            }
        }

        private short GetMethodIndex(MethodInfo methodInfo)
        {
            short result = GetMethodIndexByRemotingMethodAttribute(methodInfo);
            if (result > 0)
                return result;

            return GetMethodIndexByRscMethodAttribute(methodInfo);
        }

        private short GetMethodIndexByRemotingMethodAttribute(MethodInfo methodInfo)
        {
            object[] methodAttributes = methodInfo.GetCustomAttributes(typeof(RemotingMethodAttribute), false);
            if (methodAttributes != null && methodAttributes.Length == 1)
            {
                RemotingMethodAttribute methodAttribute = methodAttributes[0] as RemotingMethodAttribute;
                if (methodAttribute != null)
                {
                    return methodAttribute.Index;
                }
            }

            return 0;
        }

        /// <summary>
        /// Integration of Rsc: mapping from RscMethodAttribute to SyritiaMethodAttribute
        /// </summary>
        /// <param name="methodInfo"></param>
        /// <returns></returns>
        private short GetMethodIndexByRscMethodAttribute(MethodInfo methodInfo)
        {
            object[] methodAttributes = methodInfo.GetCustomAttributes(typeof(RscMethodAttribute), false);
            if (methodAttributes != null && methodAttributes.Length == 1)
            {
                RscMethodAttribute methodAttribute = methodAttributes[0] as RscMethodAttribute;
                if (methodAttribute != null)
                {
                    return methodAttribute.Index;
                }
            }

            return 0;
        }

        #endregion Methods

        #region Factories

        #region Static

        /// <summary>
        /// Creates a transparent proxy for the given service type.
        /// </summary>
        public static object CreateProxy(Type serviceType, TransportSink transport, RemotingVersion remotingVersion, short serviceHandle, short serviceProviderHandle)
        {
            return new RemotingProxy(serviceType, transport, remotingVersion, serviceHandle, serviceProviderHandle).GetTransparentProxy();
        }
        #endregion Static

        #endregion Factories

        #region RealProxy

        /// <inheritdoc/>
        public override IMessage Invoke(IMessage message)
        {
            // this method is called in a normal thread 
            if (message == null)
                throw new ArgumentNullException("message");

            // Transmit

            if (this.transport.IsConnected)
            {
                try
                {
                    ReturnMessage returnMsg = null;

                    IMethodCallMessage methodCallMessage = (IMethodCallMessage)message;

                    methodCallMessage.Properties["SyritiaMethodIndex"] = this.methodIndices[methodCallMessage.MethodName];
                    methodCallMessage.Properties["SyritiaInMarshalling"] = this.inMarshalling[methodCallMessage.MethodName];
                    methodCallMessage.Properties["SyritiaOutMarshalling"] = this.outMarshalling[methodCallMessage.MethodName];

                    CallMessage callMessage = new CallMessage(methodCallMessage);

                    trace.TraceInformation("{0}.{1}(...); (Thread {2})", serviceType.Name, methodCallMessage.MethodName, Thread.CurrentThread.ManagedThreadId);

                    lock (transport.SyncRoot)
                    {
                        if (transport.IsConnected)
                        {
                            ResponseMessage response = formatter.SyncedProcessMessage(callMessage, methodIndices[methodCallMessage.MethodName], this.serviceHandle, serviceProviderHandle);

                            if (response.Exception != null)
                                returnMsg = new ReturnMessage(response.Exception, methodCallMessage);
                            else
                                returnMsg = new ReturnMessage(response.ReturnValue, response.OutArgs, response.OutArgCount, null, methodCallMessage);

                            if (returnMsg != null && returnMsg.Exception != null && returnMsg.Exception is CommonRemotingFatalException && transport != null)
                                transport.Disconnect();
                        }
                        else
                        {
                            returnMsg = new ReturnMessage(new CommonRemotingFatalException(CommonRemotingError.ConnectionClosed, "Communication error - Connection already closed."), message as IMethodCallMessage);
                        }
                    }

                    return returnMsg;
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    return new ReturnMessage(new CommonRemotingFatalException("Communication error.", ex), message as IMethodCallMessage);
                }
            }
            else
            {
                return new ReturnMessage(new CommonRemotingFatalException("Communication error - Connection already closed."), message as IMethodCallMessage);
            }
        }
        #endregion RealProxy
    }
}
