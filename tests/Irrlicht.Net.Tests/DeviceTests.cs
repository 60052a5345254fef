/*
 * Checks device-level behaviour with the Null driver, which needs no window. The areas covered are
 * version and colour format, texture loading and caching, reference counting, GUI element
 * creation, and mounting archives. The archive test builds a folder, two zips and a hand-written
 * pak in a temporary directory. It then checks that bare file names load only after their archive
 * is mounted.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using Irrlicht.Net.Core;
using Irrlicht.Net.Enums;
using Irrlicht.Net.Video;
using Xunit;

namespace Irrlicht.Net.Tests {
	public class DeviceTests {
		[Fact]
		public void NullDeviceRunsAndReportsTheEngine() {
			using (var device = new Device(DriverTypes.Null)) {
				Assert.True(device.Run());
				// The test pins the exact engine version that the binding reports.
				Assert.Equal(new Version(1, 8, 5), device.Version);
				Assert.Equal(ColorFormat.R5G6B5, device.ColorFormat);
				device.Yield();
				device.Sleep(1);
				device.Sleep(1, true);
				Assert.False(device.IsFullscreen);
				Assert.Equal(IntPtr.Zero, device.EventReceiverPtr);
			}
		}

		[Fact]
		public void TexturesLoadFromFilesAndMissingOnesGiveNoObject() {
			using (var device = new Device(DriverTypes.Null)) {
				Texture texture = device.VideoDriver.GetTexture(Media.Get("wall.jpg"));
				Assert.NotEqual(IntPtr.Zero, texture.pointer);
				// The engine keeps one texture a file name.
				Assert.Equal(texture.pointer, device.VideoDriver.GetTexture(Media.Get("wall.jpg")).pointer);
				// A missing file yields a wrapper whose pointer is zero, not null and not an
				// exception.
				Assert.Equal(IntPtr.Zero, device.VideoDriver.GetTexture("/no/such/file.jpg").pointer);
			}
		}

		[Fact]
		public void ReferenceCountFollowsGrabAndDispose() {
			using (var device = new Device(DriverTypes.Null)) {
				Texture texture = device.VideoDriver.GetTexture(Media.Get("wall.jpg"));
				// The count is read first because the engine already holds its own references;
				// only the difference is checked.
				int count = texture.ReferenceCount;
				texture.Grab();
				Assert.Equal(count + 1, texture.ReferenceCount);
				// Dispose drops exactly the reference Grab added; the texture survives because the
				// count it returns to is still held elsewhere.
				texture.Dispose();
				Assert.Equal(count, texture.ReferenceCount);
				Assert.Null(texture.DebugName);
			}
		}

		[Fact]
		public void GuiAddsTextAndImages() {
			using (var device = new Device(DriverTypes.Null)) {
				var gui = device.GUIEnvironment;
				var text = gui.AddStaticText("Hello", new Rectangle<int>(10, 10, 100, 20));
				Assert.NotEqual(IntPtr.Zero, text.pointer);
				Assert.NotEqual(IntPtr.Zero, gui.AddStaticText("Framed", new Rectangle<int>(10, 40, 100, 20), true).pointer);
				var frame = gui.AddImage(new Rectangle<int>(0, 0, 64, 64));
				Assert.NotEqual(IntPtr.Zero, frame.pointer);
				// A child image under frame, with ID 7 and the text "child"; a non-zero pointer
				// shows the parent was accepted.
				Assert.NotEqual(IntPtr.Zero, gui.AddImage(new Rectangle<int>(0, 0, 8, 8), frame, 7, "child").pointer);
				Texture texture = device.VideoDriver.GetTexture(Media.Get("wall.jpg"));
				Assert.NotEqual(IntPtr.Zero, gui.AddImage(texture, new Position2D<int>(5, 5)).pointer);
				Assert.NotEqual(IntPtr.Zero, gui.AddImage(texture, new Position2D<int>(5, 5), false, frame, 8, "tex").pointer);
				device.VideoDriver.BeginScene();
				gui.DrawAll();
				device.VideoDriver.EndScene();
			}
		}

		[Fact]
		public void ArchivesMountAndTheirFilesLoadByName() {
			// Four sources, one for each mount call: a plain folder, a zip, a pak and a second zip
			// mounted through the generic AddFileArchive.
			string dir = Directory.CreateTempSubdirectory("irrarchives").FullName;
			string folder = Directory.CreateDirectory(Path.Combine(dir, "folder")).FullName;
			File.Copy(Media.Get("wall.jpg"), Path.Combine(folder, "infolder.jpg"));
			string zip = Path.Combine(dir, "models.zip");
			using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
				archive.CreateEntryFromFile(Media.Get("sydney.md2"), "models/inzip.md2");
			string pak = Path.Combine(dir, "pics.pak");
			WritePak(pak, "pics/inpak.jpg", File.ReadAllBytes(Media.Get("wall.jpg")));
			string other = Path.Combine(dir, "other.zip");
			using (var archive = ZipFile.Open(other, ZipArchiveMode.Create))
				archive.CreateEntryFromFile(Media.Get("wall.jpg"), "inother.jpg");

			using (var device = new Device(DriverTypes.Null)) {
				var files = device.FileSystem;
				// The bare name fails before mounting, which shows the later success comes from
				// the archive.
				Assert.Equal(IntPtr.Zero, device.VideoDriver.GetTexture("infolder.jpg").pointer);
				Assert.True(files.AddFolderFileArchive(folder));
				Assert.NotEqual(IntPtr.Zero, device.VideoDriver.GetTexture("infolder.jpg").pointer);
				Assert.True(files.AddZipFileArchive(zip));
				Assert.NotEqual(IntPtr.Zero, device.SceneManager.GetMesh("inzip.md2").pointer);
				Assert.True(files.AddPakFileArchive(pak));
				Assert.NotEqual(IntPtr.Zero, device.VideoDriver.GetTexture("inpak.jpg").pointer);
				Assert.True(files.AddFileArchive(other));
				Assert.NotEqual(IntPtr.Zero, device.VideoDriver.GetTexture("inother.jpg").pointer);
				// Both generic and zip mounting return false for a file that does not exist.
				Assert.False(files.AddFileArchive(Path.Combine(dir, "missing.zip")));
				Assert.False(files.AddZipFileArchive(Path.Combine(dir, "missing.zip")));
			}
		}

		// A Quake pak: "PACK", the directory's offset and length, the files, then 64-byte entries.
		static void WritePak(string path, string name, byte[] data) {
			using (var writer = new BinaryWriter(File.Create(path))) {
				writer.Write(Encoding.ASCII.GetBytes("PACK"));
				// Directory offset: 4 bytes of magic plus two int32 fields make a 12-byte header,
				// and the data follows, so the directory starts at 12 + data.Length.
				writer.Write(12 + data.Length);
				// Directory length is 64 because the pak holds exactly one entry.
				writer.Write(64);
				writer.Write(data);
				// Zero-filled 56-byte name field; a name longer than 56 ASCII bytes makes CopyTo
				// throw.
				var entry = new byte[56];
				Encoding.ASCII.GetBytes(name).CopyTo(entry, 0);
				writer.Write(entry);
				// The file's data offset is 12, directly after the header, followed by its length;
				// BinaryWriter writes both as little-endian int32.
				writer.Write(12);
				writer.Write(data.Length);
			}
		}

	}
}
