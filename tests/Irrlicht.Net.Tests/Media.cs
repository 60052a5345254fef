using System.IO;
using System.IO.Compression;
using Xunit;

// The engine and the event callback are process-wide: test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Irrlicht.Net.Tests {
	/// <summary>
	/// Sample media from Debian's libirrlicht-doc; gzipped files are unpacked into a temporary
	/// folder on first use.
	/// </summary>
	static class Media {
		public const string Folder = "/usr/share/doc/libirrlicht-dev/media/";
		static readonly string unpacked = Directory.CreateTempSubdirectory("irrmedia").FullName;

		public static string Get(string name) {
			string plain = Path.Combine(Folder, name);
			if (File.Exists(plain))
				return plain;
			string target = Path.Combine(unpacked, name);
			if (!File.Exists(target)) {
				using (var source = new GZipStream(File.OpenRead(plain + ".gz"), CompressionMode.Decompress))
				using (var file = File.Create(target))
					source.CopyTo(file);
			}
			return target;
		}
	}
}
