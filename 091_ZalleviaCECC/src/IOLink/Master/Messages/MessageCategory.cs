/*
 * Posts and clears text messages in the host message storage under one category titled for the
 * IO-Link master. Message carries only a severity and a text and reports no object, position or
 * project. Both static helpers go through MessageCategory.Instance.
 */
using System;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Messages;
using _3S.CoDeSys.Core.Components;
using static _3S.CoDeSys.Core.SystemInstances;
using _3S.CoDeSys.DeviceObject;
using System.Drawing;
  

namespace Zallevia.CECC.IOLink.Master.Messages
{
	[TypeGuid("{033A16E9-EED0-4E19-8887-3D109BAD44E1}")]
	public class Message : IMessage
	{
		private string text;
		private Severity severity;

		public Message(Severity severity, string text)
		{
			this.severity = severity;
			this.text = text;
		}

		/// <summary>
		/// These fixed values tie the message to no source location or project.
		/// </summary>
		public short Length
		{
			get { return 0; }
		}

		public Guid ObjectGuid
		{
			get { return Guid.Empty; }
		}

		public long Position
		{
			get { return 0L; }
		}

		public short PositionOffset
		{
			get { return 0; }
		}

		public int ProjectHandle
		{
			get { return -1; }
		}

		public Severity Severity
		{
			get { return this.severity; }
		}

		public String Text
		{
			get { return this.text; }
		}

		static public void PostMessage(Severity severity, String text)
		{
			Message msg = new Message(severity, text);
			MessageStorage.AddMessage(MessageCategory.Instance, msg);
		}

		static public void Clear()
		{
			MessageStorage.ClearMessages(MessageCategory.Instance);
		}
	}

	[TypeGuid("{68FAE607-D8FD-4802-A6E1-CBCB556CE796}")]
	public class MessageCategory : IMessageCategory
	{
		static private MessageCategory instance;

		/// <summary>
		/// Created on first access and reused after that, so PostMessage and Clear use the same
		/// category object.
		/// </summary>
		static public MessageCategory Instance
		{
			get
			{
				if (instance == null)
					instance = new MessageCategory();

				return instance;
			}
		}

		public Icon Icon
		{
			get { return null; }
		}

		public string Text
		{
			get { return "CECC IO-Link Master"; }
		}
	}
}
