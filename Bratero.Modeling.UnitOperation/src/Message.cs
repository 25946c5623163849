using System;

namespace Bratero.Modeling.UnitOperation
{
	/// <summary>
	/// Represents a warning or error message
	/// </summary>
	public struct Message
	{
		#region Properties

		/// <summary>
		/// Gets the type of the message.
		/// </summary>
		public MessageType Type { get; private set; }

		/// <summary>
		/// Gets the text of the message.
		/// </summary>
		public String Text { get; private set; }

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="Message"/> struct.
		/// </summary>
		/// <param name="msgType">Type of the message.</param>
		/// <param name="msgText">The text of the message.</param>
		public Message(MessageType msgType, String msgText)
			: this()
		{
			// The chained this() call is needed to assign the auto-properties of a struct inside
			// its constructor.
			Type = msgType;
			Text = msgText;
		}
	}
}
