using _3S.CoDeSys.Core.Online;
using System;

namespace Zallevia.CECC.IOLink.Master
{
#if false // Repeat of IIOLinkService in ServiceInterfaces.cs (same members), which is built.
	/// <summary>
	/// interface for IO Link Services
	/// </summary>
	public interface IIOLinkService
	{
		IOLinkServices Service { get; }

		/// <summary>
		///   
		/// call appropriate function in firmware to 
		/// fill buffer with ioLink service
		/// </summary>
		void GetService(IDataNodeWriter dnw);


		IIOLinkServiceCallback Callback { get;}
	}
#endif

	internal class ParServStoreService : IIOLinkService
	{
		private IIOLinkServiceCallback callback;

		#region IIOLinkService Members

		public ParServStoreService(IIOLinkServiceCallback callback)
		{
			this.callback = callback;
		}

		public IOLinkServices Service
		{
			get { return IOLinkServices.ParServStore; }
		}

		public void GetService(IDataNodeWriter dn)
		{
			return;
		}

		public IIOLinkServiceCallback Callback
		{
			get { return this.callback; }
		}

		#endregion


	}

	internal class ReadParameterService : ParameterService
	{
		#region IIOLinkService Members

		public ReadParameterService(int index, int subindex, object sender, ParameterServiceCallback callback)
			: base(IOLinkServices.ReadCommand, index, subindex, sender, callback)
		{
		}

		#endregion

	}

	internal class WriteParameterService : ParameterService
	{
		public WriteParameterService(int index, int subindex, object sender, ParameterServiceCallback callback,byte [] values)
			: base(IOLinkServices.WriteCommand, index, subindex, sender, callback)
		{
			Data = values;
		}
	}

	internal class ResetService : IIOLinkService
	{

		private IIOLinkServiceCallback callback;

		#region IIOLinkService Members

		public ResetService(IIOLinkServiceCallback callback)
		{
			this.callback = callback;
		}

		public IOLinkServices Service
		{
			get { return IOLinkServices.Reset; }
		}

		public void GetService(IDataNodeWriter dn)
		{
			return;
		}

		public IIOLinkServiceCallback Callback
		{
			get { return this.callback; }
		}

		#endregion

	}

	public class ParameterService : IIOLinkService
	{
		#region IIOLinkService Members

		IOLinkServices service;
		int index;
		int subindex;
		object sender;
		byte[] data;
		ParameterServiceCallback callback;

		public IOLinkServices Service
		{
			get
			{
				return this.service;
			}

			set
			{
				this.service = value;
			}
		}

		public int Index
		{
			get
			{
				return this.index;
			}
		}

		public int Subindex
		{
			get
			{
				return this.subindex;
			}
		}

		public object Sender
		{
			get
			{
				return this.sender;
			}

			set
			{
				this.sender = value;
			}
		}

		public byte[] Data
		{
			get
			{
				return this.data;
			}

			set
			{
				this.data = value;
			}
		}

		public IIOLinkServiceCallback Callback
		{
			get
			{
				return new IIOLinkServiceCallback(cb);
			}
		}

		public ParameterService(IOLinkServices service, int index, int subindex, object sender, ParameterServiceCallback callback)
		{
			this.service = service;
			this.index = index;
			this.subindex = subindex;
			this.sender = sender;
			this.callback = callback;
			this.Data = null;
		}

		public void GetService(IDataNodeWriter dnw)
		{
			dnw.Write(Convert.ToUInt16(index));
			dnw.Write(Convert.ToByte(subindex));

			if ((Data != null) && (Data.Length > 0))
			{
				dnw.Write(Convert.ToByte(Data.Length));
				dnw.Write(Data);
			}
			// no data
			else
			{
				dnw.Write(Convert.ToByte(0));
			}
		}

		public void cb(byte result, byte[] values)
		{
			this.callback((ParameterServiceResult)result, sender, values);
		}

		#endregion
	}
}
