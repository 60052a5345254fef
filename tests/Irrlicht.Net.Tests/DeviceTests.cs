using System;
using Irrlicht.Net.Enums;
using Xunit;

namespace Irrlicht.Net.Tests {
	public class DeviceTests {
		[Fact]
		public void NullDeviceRunsAndReportsTheEngine() {
			using (var device = new Device(DriverTypes.Null)) {
				Assert.True(device.Run());
				Assert.Equal(new Version(1, 8, 5), device.Version);
				Assert.Equal(ColorFormat.R5G6B5, device.ColorFormat);
				device.Yield();
				device.Sleep(1);
				device.Sleep(1, true);
				Assert.False(device.IsFullscreen);
			}
		}
	}
}
