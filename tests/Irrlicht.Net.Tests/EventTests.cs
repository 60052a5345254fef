/*
 * Tests event delivery in two ways. One test triggers a real engine log message through a Null
 * device and then unregisters the callback. The others lay an IrrEventRaw out in unmanaged memory
 * and pass it to OnEvent, mimicking the native side. Every raw field is filled with a distinct
 * value, so the assertions show that each event type copies only its own part and leaves the other
 * parts at their defaults.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Irrlicht.Net.Enums;
using Xunit;

namespace Irrlicht.Net.Tests {
	public class EventTests {
		[Fact]
		public void EngineLogMessagesReachSubscribersUntilUnregistered() {
			var events = new List<IrrEventArgs>();
			var receiver = new EventReceiver();
			receiver.IrrEvent += e => { events.Add(e); return false; };
			using (var device = new Device(DriverTypes.Null)) {
				// Clears whatever was logged while the device started, so only the failed load is
				// counted.
				events.Clear();
				device.SceneManager.GetMesh("/no/such/model.md2");
				IrrEventArgs log = Assert.Single(events);
				Assert.Equal(EventTypes.LogText, log.EventType);
				Assert.Contains("/no/such/model.md2", log.LogEvent.Text);
				Assert.Equal(LogLevel.Error, log.LogEvent.Level);

				// Passing a zero pointer unregisters the callback; the second failed load then
				// adds nothing.
				EventReceiver.initCallBack(IntPtr.Zero);
				device.SceneManager.GetMesh("/no/such/other.md2");
				Assert.Single(events);
			}
		}

		// Lays the raw event out in native memory, as the native library hands it over.
		static bool Send(EventReceiver receiver, IrrEventRaw raw) {
			IntPtr memory = Marshal.AllocHGlobal(Marshal.SizeOf<IrrEventRaw>());
			try {
				// fDeleteOld is false because the freshly allocated block holds no earlier
				// structure to release.
				Marshal.StructureToPtr(raw, memory, false);
				return receiver.OnEvent(memory);
			} finally {
				// Runs even if OnEvent throws, so the block is always freed.
				Marshal.FreeHGlobal(memory);
			}
		}

		/// <summary>
		/// Every event part gets distinct non-default values, so any field copied into the wrong
		/// event type shows up in the assertions.
		/// </summary>
		static IrrEventRaw Filled(EventTypes type) {
			return new IrrEventRaw {
				EventType = type, Caller = new IntPtr(11), Element = new IntPtr(12),
				GUIEventType = GUIEventTypes.ButtonClicked, ButtonStates = 5,
				AxisX = 1, AxisY = 2, AxisZ = 3, AxisT = 4, AxisU = 5, AxisV = 6, POV = 9000, Joystick = 2,
				Char = 'a', Key = KeyCodes.KeyA, KeyModifiers = 3,
				MouseX = 30, MouseY = 40, MouseWheel = -1.5f, MouseModifiers = 2, MouseButtonStates = 4,
				MouseEvent = MouseInputEvents.MouseWheel, UserData1 = 7, UserData2 = -8,
			};
		}

		[Fact]
		public void EachEventTypeFillsOnlyItsOwnPart() {
			var receiver = new EventReceiver();
			IrrEventArgs got = null;
			// Returning true makes OnEvent return true, which the Send assertions check.
			receiver.IrrEvent += e => { got = e; return true; };

			Assert.True(Send(receiver, Filled(EventTypes.GUI)));
			Assert.Equal(new IntPtr(11), got.GUIEvent.Caller.pointer);
			Assert.Equal(new IntPtr(12), got.GUIEvent.Element.pointer);
			Assert.Equal(GUIEventTypes.ButtonClicked, got.GUIEvent.GUIEventType);
			Assert.Null(got.JoystickEvent.Axis);
			Assert.Equal(0, got.MouseInput.X);

			Assert.True(Send(receiver, Filled(EventTypes.MouseInput)));
			Assert.Equal(new[] { 30, 40 }, new[] { got.MouseInput.X, got.MouseInput.Y });
			Assert.Equal(-1.5, got.MouseInput.Wheel);
			// MouseModifiers 2 is the Control bit, and ButtonStates 4 is the middle button bit.
			Assert.True(got.MouseInput.Control);
			Assert.True(got.MouseInput.isMiddlePressed());
			Assert.Equal(MouseInputEvents.MouseWheel, got.MouseInput.Event);
			Assert.Null(got.GUIEvent.Caller);
			Assert.Equal(default(char), got.KeyInput.Char);

			Assert.True(Send(receiver, Filled(EventTypes.KeyInput)));
			Assert.Equal('a', got.KeyInput.Char);
			Assert.Equal(KeyCodes.KeyA, got.KeyInput.Key);
			// KeyModifiers 3 sets bits 1 and 2, which are PressedDown and Shift; Control is bit 4.
			Assert.True(got.KeyInput.PressedDown && got.KeyInput.Shift && !got.KeyInput.Control);
			Assert.Equal(0u, got.MouseInput.ButtonStates);

			Assert.True(Send(receiver, Filled(EventTypes.JoystickInput)));
			Assert.Equal(new short[] { 1, 2, 3, 4, 5, 6 }, got.JoystickEvent.Axis);
			// ButtonStates 5 sets bits 0 and 2, so button 2 reads as pressed.
			Assert.True(got.JoystickEvent.IsButtonPressed(2));
			Assert.Equal(9000, got.JoystickEvent.POV);
			Assert.Equal(2, got.JoystickEvent.Joystick);
			Assert.Equal(default(KeyCodes), got.KeyInput.Key);

			Assert.True(Send(receiver, Filled(EventTypes.User)));
			Assert.Equal(new[] { 7, -8 }, new[] { got.UserEvent.UserData1, got.UserEvent.UserData2 });
			Assert.Null(got.LogEvent.Text);

			IrrEventRaw log = Filled(EventTypes.LogText);
			log.LogTextPtr = Marshal.StringToHGlobalAnsi("logged");
			log.LogLevel = LogLevel.Warning;
			Assert.True(Send(receiver, log));
			// The native string is freed before Text is read, so the passing assertion shows Text
			// holds a managed copy.
			Marshal.FreeHGlobal(log.LogTextPtr);
			Assert.Equal("logged", got.LogEvent.Text);
			Assert.Equal(LogLevel.Warning, got.LogEvent.Level);
			Assert.Equal(0, got.UserEvent.UserData1);

			got = null;
			// An unknown event type never reaches the subscriber, and OnEvent returns false.
			Assert.False(Send(receiver, Filled((EventTypes)99)));
			Assert.Null(got);
		}

		[Fact]
		public void WithNoSubscriberNoEventIsHandled() {
			Assert.False(Send(new EventReceiver(), Filled(EventTypes.User)));
		}
	}
}
