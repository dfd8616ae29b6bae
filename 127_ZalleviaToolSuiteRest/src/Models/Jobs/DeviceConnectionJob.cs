/*
 * Connects or disconnects a component identified by id and reports the outcome as a state message.
 * Run reads the component's current connection state and quality and maps the REST conflict choice
 * to the service enum. It then either returns early with an explanatory message when the state
 * makes the request pointless, or calls the component service to connect or disconnect.
 * GetResultInternal re-reads the component and rewrites state, quality and message in the shared
 * _stateMessage, so the result reflects the live state when it is built.
 */
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Rest.Controllers;
using Zallevia.ToolSuite.Rest.Models.Component;
using Zallevia.ToolSuite.Rest.Models.Jobs.Results;
using Zallevia.ToolSuite.Rest.Services;
using System;
using System.Security;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.Rest.Models.Jobs
{
    internal class DeviceConnectionJob : Job
    {
        private readonly Guid _openedDeviceId;
        private readonly ConflictResolutionRest _resolution;
        /// <summary>
        /// This single message object is filled by Run and overwritten by GetResultInternal, and
        /// each result call returns this same instance.
        /// </summary>
        private readonly ComponentStateMessage _stateMessage;
        private readonly ComponentService _componentService;
        private readonly ConnectionMode _mode;
        private readonly SecureString _password;
        private readonly string _username;

        public DeviceConnectionJob(Guid openedDeviceId, ConflictResolutionRest restResolution, ComponentService componentService, ConnectionMode mode, String username, String password)
        {
            _componentService = componentService;
            _openedDeviceId = openedDeviceId;
            _resolution = restResolution;
            _mode = mode;
            _stateMessage = new ComponentStateMessage();
            _username = username;
            // A null or empty password leaves _password null, which later selects the connect
            // overload without credentials; the username is stored either way.
            if(!String.IsNullOrEmpty(password))
                _password = password.ConvertToSecureString();
        }

        protected override async Task Run()
        {
            if (_openedDeviceId == Guid.Empty)
            {
                _stateMessage.Message = "The Component does not exist pls try a another Key";
            }
            var data = new SuiteComponent();
            // State and quality each come from a separate GetCurrentComponent call made before any
            // connect or disconnect, so they describe the component as it was when Run started.
            ConnectionState2 currentComponentState = _componentService.GetCurrentComponent(_openedDeviceId).ConnectionServiceAdapter.State2;
            ConnectionQuality connectionQuality = _componentService.GetCurrentComponent(_openedDeviceId).ConnectionServiceAdapter.ConnectionQuality;
            
            ConflictResolution connectionResolution;
            // Any value other than WriteToDevice, including unlisted ones, falls back to
            // ReadFromDevice.
            switch (_resolution)
            {
                case ConflictResolutionRest.ReadFromDevice:
                    connectionResolution = ConflictResolution.ReadFromDevice;
                    break;
                case ConflictResolutionRest.WriteToDevice:
                    connectionResolution = ConflictResolution.WriteToDevice;
                    break;
                default:
                    connectionResolution = ConflictResolution.ReadFromDevice;
                    break;
            }
            switch (this._mode)
            {
                case ConnectionMode.Connect:
                    // Connect goes ahead only when the component is in none of Connected,
                    // Connecting or Disconnecting; each of those returns early with its own
                    // message and leaves the component untouched.
                    if (currentComponentState == ConnectionState2.Connected)
                    {
                        _stateMessage.Message = "component already connected!";
                        _stateMessage.ConnectionQuality = connectionQuality.ToString();
                        _stateMessage.State = currentComponentState.ToString();
                        return;
                    }
                    else if (currentComponentState == ConnectionState2.Connecting)
                    {
                        _stateMessage.Message = "Device connection in Progress";
                        _stateMessage.State = currentComponentState.ToString();
                        return;
                    }
                    else if (currentComponentState == ConnectionState2.Disconnecting)
                    {
                        _stateMessage.Message = "Device disconnection in Progress";
                        // This reports the state read from the current component.
                        _stateMessage.State = currentComponentState.ToString();
                        return;
                    }
                    // Credentials are passed only when a password was given to the constructor; a
                    // username alone never selects the credentialed overload.
                    if (_password == null)
                        data = await _componentService.ConnectDevice(_openedDeviceId, connectionResolution);
                    else
                        data = await _componentService.ConnectDevice(_openedDeviceId, connectionResolution, _username, _password);

                    _stateMessage.Message = "Devic connected";
                    // After connecting, state and quality come from the component the service
                    // returned rather than from the values read at the start.
                    _stateMessage.State = data.ConnectionServiceAdapter.State2.ToString();
                    _stateMessage.ConnectionQuality = data.ConnectionServiceAdapter.ConnectionQuality.ToString();
                    break;
                case ConnectionMode.DisConnect:
                    // Disconnect goes ahead only from a state other than Disconnecting, Connecting
                    // or Disconnected, for example Connected; the other three return early.
                    if (currentComponentState == ConnectionState2.Disconnecting)
                    {
                        _stateMessage.Message = "Device disconnection in Progress";
                        _stateMessage.State = currentComponentState.ToString();
                        return;
                    }
                    else if (currentComponentState == ConnectionState2.Connecting)
                    {
                        _stateMessage.Message = "Device connection in Progress";
                        _stateMessage.State = currentComponentState.ToString();
                        return;
                    }
                    else if (currentComponentState == ConnectionState2.Disconnected)
                    {
                        _stateMessage.Message = "component already disconnected!";
                        _stateMessage.State = currentComponentState.ToString();
                        return;
                    }

                    await _componentService.DisConnectDevice(_openedDeviceId);
                    _stateMessage.Message = "Device is not connected";
                    _stateMessage.State = currentComponentState.ToString();
                    _stateMessage.ConnectionQuality = string.Empty;
                    break;
                default: 
                    _stateMessage.State = data.ConnectionServiceAdapter.State2.ToString();
                    _stateMessage.Message = "MethodType not implemented";
                    break;
            }
        }

        protected override JobResult GetResultInternal()
        {
            // The component is fetched again here, so any change since Run shows up. Every branch
            // below sets Message, so the text Run wrote never survives. For example, if Run
            // returned early with the connection-in-progress message and the component has since
            // reached Connected, the result reports Connected with the connected message and the
            // current quality.
            SuiteComponent suiteComponent = this._componentService.GetCurrentComponent(this._openedDeviceId);
            this._stateMessage.State = suiteComponent.ConnectionServiceAdapter.State2.ToString();
            this._stateMessage.ConnectionQuality = suiteComponent.ConnectionServiceAdapter.ConnectionQuality.ToString();
            switch (suiteComponent.ConnectionServiceAdapter.State2)
            {
                case ConnectionState2.Connected:
                    this._stateMessage.Message = "Devic connected";
                    break;
                case ConnectionState2.Connecting:
                    this._stateMessage.Message = "Device connection in Progress";
                    this._stateMessage.State = suiteComponent.ConnectionServiceAdapter.State2.ToString();
                    break;
                case ConnectionState2.Disconnected:
                    // Only a disconnected component gets its quality blanked; every other state
                    // keeps the quality set above.
                    this._stateMessage.ConnectionQuality = string.Empty;
                    this._stateMessage.Message = "Device is not connected";
                    break;
                case ConnectionState2.Disconnecting:
                    this._stateMessage.Message = "Device disconnection in Progress";
                    this._stateMessage.State = suiteComponent.ConnectionServiceAdapter.State2.ToString();
                    break;
                default:
                    this._stateMessage.State = suiteComponent.ConnectionServiceAdapter.State2.ToString();
                    this._stateMessage.Message = "MethodType not implemented";
                    break;
            }
            return new ObjectJobResult(this._stateMessage);
        }
    }
}
