namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
	using Zallevia.Tool.Drives.CommunicationBase.Attributes;
	using Zallevia.Tool.Drives.CommunicationBase.Messages;
	using Zallevia.Tool.Sdk.Messenger.Interfaces;
	using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

	/// <summary>
	/// CMMT-AS specific dynamic message
	/// </summary>
	[EssentialAddressesForMessage]
	public class CmmtAsDynamicMessage : DynamicMessage
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CmmtAsDynamicMessage" /> class.
		/// </summary>
		/// <param name="methodDefinition">The method definition.</param>
		/// <param name="messenger">The messenger.</param>
		public CmmtAsDynamicMessage(IMethodDefinition methodDefinition, IMessenger messenger)
			: base(methodDefinition, messenger)
		{
		}
	}
}
