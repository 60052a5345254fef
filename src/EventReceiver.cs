/*
 * Bridges native events to managed handlers. The constructor binds a cdecl delegate to this
 * instance's OnEvent, keeps it alive with a static GCHandle, and registers its function pointer
 * with the native library. Native code calls OnEvent with a pointer to a raw event struct; when
 * handlers exist, the struct is copied, converted by event type into IrrEventArgs, and passed to
 * the handler chain, and the result goes back to native. Because the delegate and handle are
 * static, only the most recently constructed receiver gets events.
 */
using System;
using System.Runtime.InteropServices;

namespace Irrlicht.Net
{
	public class EventReceiver : IEventReceiver
	{
		[DllImport("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool initCallBack(IntPtr eventcb);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate bool OnEventCallback(IntPtr e);

		private IrrEventHandler irrEventHandlers;

		/// <summary>
		/// Add and remove combine against a snapshot and retry the compare-exchange until no other
		/// thread has changed the field in between, so concurrent subscriptions are not lost.
		/// </summary>
		public event IrrEventHandler IrrEvent
		{
			add
			{
				IrrEventHandler current = this.irrEventHandlers;
				IrrEventHandler expected;
				do
				{
					expected = current;
					current = System.Threading.Interlocked.CompareExchange<IrrEventHandler>(ref this.irrEventHandlers, (IrrEventHandler)System.Delegate.Combine(expected, value), expected);
				}
				while (current != expected);
			}
			remove
			{
				IrrEventHandler current = this.irrEventHandlers;
				IrrEventHandler expected;
				do
				{
					expected = current;
					current = System.Threading.Interlocked.CompareExchange<IrrEventHandler>(ref this.irrEventHandlers, (IrrEventHandler)System.Delegate.Remove(expected, value), expected);
				}
				while (current != expected);
			}
		}
		/// <summary>
		/// Static, so each new receiver replaces the native callback and frees the previous
		/// handle.
		/// </summary>
		private static GCHandle gch;

		/// <summary>
		/// Also references the current delegate, and each new receiver overwrites it.
		/// </summary>
		public static EventReceiver.OnEventCallback myCallBack;
		public EventReceiver(){
			myCallBack = new EventReceiver.OnEventCallback(OnEvent);
			if (gch.IsAllocated) gch.Free();
			gch = GCHandle.Alloc(myCallBack);
			// Registration comes after the handle is allocated, so the native side never holds a
			// pointer to a delegate the collector could reclaim.
			initCallBack(Marshal.GetFunctionPointerForDelegate(myCallBack));
		}
		/// <summary>
		/// With no subscribers, this returns false without reading the struct. A multicast handler
		/// returns the last subscriber's result, and an unrecognized event type returns false.
		/// </summary>
		public bool OnEvent(IntPtr e)
		{

			bool result=false;
			if (this.irrEventHandlers != null)
			{
				IrrEventRaw eventdata = (IrrEventRaw)Marshal.PtrToStructure(e, typeof(IrrEventRaw));
				IrrEventArgs eventArgs = this.ConvertRawEventData(eventdata);
				if (eventArgs != null) result = this.irrEventHandlers(eventArgs);

			}
			return result;
		}
		internal IrrEventArgs ConvertRawEventData(IrrEventRaw e){
			IrrEventArgs eventArgs = new IrrEventArgs();
			eventArgs.EventType = e.EventType;
			switch (eventArgs.EventType) {
			case EventTypes.GUI:{
					// A new Element wrapper is built around each raw pointer for every event.
					eventArgs.GUIEvent.Caller = new GUI.Element(e.Caller);
					eventArgs.GUIEvent.Element = new GUI.Element(e.Element);
					eventArgs.GUIEvent.GUIEventType = e.GUIEventType;
				}
				break;
			case EventTypes.JoystickInput:{
					eventArgs.JoystickEvent.ButtonStates = e.ButtonStates;
					// Indexes 0 to 5 are filled from the six raw axis fields, so this relies on
					// JoystickAxes.Count being at least six.
					eventArgs.JoystickEvent.Axis = new short[(int)JoystickEvent.JoystickAxes.Count];
					eventArgs.JoystickEvent.Axis[0] = e.AxisX;
					eventArgs.JoystickEvent.Axis[1] = e.AxisY;
					eventArgs.JoystickEvent.Axis[2] = e.AxisZ;
					eventArgs.JoystickEvent.Axis[3] = e.AxisT;
					eventArgs.JoystickEvent.Axis[4] = e.AxisU;
					eventArgs.JoystickEvent.Axis[5] = e.AxisV;
					eventArgs.JoystickEvent.POV = e.POV;
					eventArgs.JoystickEvent.Joystick = e.Joystick;
				}
				break;
			case EventTypes.KeyInput:{
					eventArgs.KeyInput.Char = e.Char;
					eventArgs.KeyInput.Key = e.Key;
					eventArgs.KeyInput.KeyModifiers = e.KeyModifiers;
				}
				break;
			case EventTypes.LogText:{
					// Copies the ANSI log text into a managed string while the native pointer is
					// still valid during the callback.
					eventArgs.LogEvent.Text = Marshal.PtrToStringAnsi(e.LogTextPtr);
					eventArgs.LogEvent.Level = e.LogLevel;
				}
				break;
			case EventTypes.MouseInput:{
					eventArgs.MouseInput.X = e.MouseX;
					eventArgs.MouseInput.Y = e.MouseY;
					eventArgs.MouseInput.Wheel = e.MouseWheel;
					eventArgs.MouseInput.Modifiers = e.MouseModifiers;
					eventArgs.MouseInput.ButtonStates = e.MouseButtonStates;
					eventArgs.MouseInput.Event = e.MouseEvent;
				}
				break;
			case EventTypes.User:{
					eventArgs.UserEvent.UserData1 = e.UserData1;
					eventArgs.UserEvent.UserData2 = e.UserData2;
				}
				break;
			// A null result makes OnEvent skip the handlers and return false.
			default:
				return null;
		}
			return eventArgs;
		}
		/// <summary>
		/// Clears the native callback before freeing the handle, so native code cannot call a
		/// delegate that may already be collected.
		/// </summary>
		private void Dispose(){
			EventReceiver.initCallBack(IntPtr.Zero);
			gch.Free();
		}

		public delegate bool IrrEventHandler(IrrEventArgs e);

	}
}
