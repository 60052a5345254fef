/*
 * Wraps a native file-system handle so archives can be registered with it. Device's constructor
 * obtains the wrapper through CreateFileSystem, which stores the handle on a new instance. Each
 * archive method has a short overload that sets ignoreCase and ignorePaths to true and then
 * forwards to a native call. That call's success flag is returned unchanged.
 */
using System;
using System.Runtime.InteropServices;
using Irrlicht.Net;

namespace Irrlicht.Net.IO
{
	public class FileSystem : ReferenceCounted
	{
		/// <summary>
		/// The path crosses as an ANSI BSTR, while the password has no MarshalAs and uses default
		/// string marshaling; the archive type crosses as its numeric enum value.
		/// </summary>
		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool FileSystem_addFileArchive (IntPtr fs, [MarshalAs
			(UnmanagedType.AnsiBStr)] string path, bool ignoreCase, bool ignorePaths,
			uint archiveType, string password);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool FileSystem_addFolderFileArchive (IntPtr fs,
			[MarshalAs (UnmanagedType.AnsiBStr)] string filename, bool ignoreCase,
			bool ignorePaths);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool FileSystem_addPakFileArchive (IntPtr fs,
			[MarshalAs (UnmanagedType.AnsiBStr)] string filename, bool ignoreCase,
			bool ignorePaths);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool FileSystem_addZipFileArchive (IntPtr fs,
			[MarshalAs (UnmanagedType.AnsiBStr)] string filename, bool ignoreCase,
			bool ignorePaths);

		/// <summary>
		/// The handle is assigned after construction through the inherited field rather than passed
		/// to a base constructor.
		/// </summary>
		internal static FileSystem CreateFileSystem (IntPtr pointer) {
			FileSystem newFileSystem = new FileSystem();
			newFileSystem.pointer = pointer;
			return newFileSystem;
		}

		public bool AddFileArchive (string path) {
			// Defaults are case and path ignoring on, ArchiveTypes.Unknown, and an empty password
			// string.
			return AddFileArchive(path,true,true,ArchiveTypes.Unknown,"");
		}
		public bool AddFileArchive (string path, bool ignoreCase, bool ignorePaths,
			ArchiveTypes archiveType, string password)
		{
			return FileSystem_addFileArchive(pointer,path,ignoreCase,ignorePaths,(uint)archiveType,password);
		}
		public bool AddFolderFileArchive (string path) {
			return AddFolderFileArchive(path,true,true);
		}
		public bool AddFolderFileArchive(string path, bool ignoreCase, bool ignorePaths) {
			return FileSystem_addFolderFileArchive(pointer,path,ignoreCase,ignorePaths);
		}
		public bool AddPakFileArchive (string path) {
			return AddPakFileArchive(path,true,true);
		}
		public bool AddPakFileArchive(string path, bool ignoreCase, bool ignorePaths) {
			return FileSystem_addPakFileArchive(pointer,path,ignoreCase,ignorePaths);
		}
		public bool AddZipFileArchive (string path) {
			return AddZipFileArchive(path,true,true);
		}
		public bool AddZipFileArchive(string path, bool ignoreCase, bool ignorePaths) {
			return FileSystem_addZipFileArchive(pointer,path,ignoreCase,ignorePaths);
		}
	
	}
}
