using System;

namespace Irrlicht.Net {
	/// <summary>
	/// <para>Structure only used for queuing events through the irrlicht event queue.</para>
	/// <para>It is not used in MRE or EventReceiver.</para>
	/// </summary>
	public class IrrEventArgs {
		/// <summary>
		/// Type is the type of Event.
		/// Internaly called Type
		/// </summary>
		public EventTypes EventType;
		/// <summary>
		/// Only the field matching EventType is meaningful for a given event.
		/// </summary>
		public GUIEvent GUIEvent;
		public MouseInput MouseInput;
		public KeyInput KeyInput;
		public JoystickEvent JoystickEvent;
		public LogEvent LogEvent;
		public UserEvent UserEvent;
	}
}
