/*
 * Runs window-level tests against one Software-driver device shared through an xUnit class
 * fixture. The fixture opens the window once, and all tests in WindowTests receive that same
 * device through the constructor. It is disposed after the last test. The tests cover the window
 * caption and state, frame drawing with the different BeginScene overloads, timer progress, cursor
 * visibility, the clipboard, and operating-system queries.
 */
using System;
using Irrlicht.Net.Core;
using Irrlicht.Net.Enums;
using Irrlicht.Net.Video;
using Xunit;

namespace Irrlicht.Net.Tests {
	/// <summary>
	/// The Software driver's window, opened once: an X connection made right after another one
	/// closed is at times refused, and the engine then gives no device.
	/// </summary>
	public class Window : IDisposable {
		/// <summary>
		/// A 320×240 window at 32 bits per pixel.
		/// </summary>
		public readonly Device Device = new Device(DriverTypes.Software, new Dimension2D(320, 240), 32, false, false, false);

		public void Dispose() {
			Device.Dispose();
		}
	}

	/// <summary>
	/// IClassFixture makes xUnit build one Window for the whole class and dispose it when every
	/// test has run.
	/// </summary>
	public class WindowTests : IClassFixture<Window> {
		readonly Device device;

		public WindowTests(Window window) {
			device = window.Device;
		}

		[Fact]
		public void SoftwareDeviceOpensAWindow() {
			device.WindowCaption = "Irrlicht.Net test";
			Assert.Equal("Irrlicht.Net test", device.WindowCaption);
			device.AllowResizing = true;
			device.GammaRamp = new Math.GammaRamp { Red = 1, Green = 1, Blue = 1 };
			Assert.True(device.Run());
			Assert.False(device.IsWindowMinimized);
			Assert.False(device.IsFullscreen);
			// With the Software driver the device reports R8G8B8, not the Null driver's R5G6B5.
			Assert.Equal(ColorFormat.R8G8B8, device.ColorFormat);
			device.MaximizeWindow();
			device.RestoreWindow();
			device.MinimizeWindow();
			// Run still returns true while the window is minimized.
			Assert.True(device.Run());
			device.RestoreWindow();
		}

		[Fact]
		public void DriverDrawsAFrame() {
			var driver = device.VideoDriver;
			Assert.StartsWith("Irrlicht Software Driver", driver.Name);
			Assert.True(driver.BeginScene());
			device.SceneManager.DrawAll();
			device.GUIEnvironment.DrawAll();
			Assert.True(driver.EndScene());
			Assert.True(driver.BeginScene(new Color(255, 100, 101, 140)));
			Assert.True(driver.EndScene());
			Assert.True(driver.BeginScene(false, true, new Color(255, 0, 0, 0)));
			Assert.True(driver.EndScene());
			Assert.True(driver.FPS >= 0);
			Assert.Equal(driver.Name, device.SceneManager.VideoDriver.Name);
		}

		[Fact]
		public void TimerCursorAndOperatingSystemAnswer() {
			uint start = device.Timer.GetTime();
			device.Sleep(50);
			// The engine's timer moves on when the device runs a frame.
			device.Run();
			// The test checks at least 40 ms after a 50 ms sleep, leaving some tolerance in the
			// timer.
			Assert.True(device.Timer.GetTime() >= start + 40);
			device.CursorControl.Visible = false;
			Assert.False(device.CursorControl.Visible);
			device.CursorControl.Visible = true;
			Assert.True(device.CursorControl.Visible);
			var os = device.OSOperator;
			os.Clipboard = "copied text";
			Assert.Equal("copied text", os.Clipboard);
			// This expects a Linux host.
			Assert.Contains("Linux", os.OperationSystemVersion);
			Assert.True(os.SystemMemory.Total > 0);
			Assert.True(os.SystemMemory.Available > 0);
			Assert.True(os.SystemMemory.Available <= os.SystemMemory.Total);
		}
	}
}
