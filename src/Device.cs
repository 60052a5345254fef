/*
 * Wraps a native device handle from IrrlichtW.dll. The full constructor creates the native
 * instance, stores its handle in the inherited pointer field, and then asks the device for each
 * subsystem handle. It wraps each handle in a managed object and caches it in a field. The
 * subsystem properties return those cached wrappers, while the window, timing, version and gamma
 * members call straight through to native functions with the device handle. OSOperator wraps a
 * handle obtained from the device and reads clipboard text, OS version, processor speed and memory
 * through native calls, some of which fill ref parameters.
 */
using System;
using System.Runtime.InteropServices;
using Irrlicht.Net.Core;
using Irrlicht.Net.Scene;
using Irrlicht.Net.GUI;
using Irrlicht.Net.Video;
using Irrlicht.Net.IO;
using Irrlicht.Net.Enums;
using Irrlicht.Net.Math;

namespace Irrlicht.Net
{
	public class Device : ReferenceCounted
	{
		/// <summary>
		/// Every import uses the cdecl convention, and every call except creation takes the device
		/// handle first; bool parameters and returns use the default P/Invoke four-byte BOOL
		/// marshaling.
		/// </summary>
		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr CreateNewInstance (uint deviceType, uint width, uint height,
			uint bits, bool fullscreen, bool stencilBuffer, bool vSync);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr Device_getVideoDriver (IntPtr device);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr Device_getSceneManager (IntPtr device);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr Device_getGUIEnvironment (IntPtr device);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr Device_getOSOperator (IntPtr device);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr Device_getFileSystem (IntPtr device);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr Device_getCursorControl (IntPtr device);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr Device_getTimer (IntPtr device);

		/// <summary>
		/// The caption crosses as a BSTR, so the native side receives a length-prefixed UTF-16 copy
		/// rather than an ANSI string.
		/// </summary>
		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern void Device_setWindowCaption (IntPtr device,
			[MarshalAs (UnmanagedType.BStr)] string text);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern void Device_setResizeable (IntPtr device,
			bool isResizeable);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern void Device_setGammaRamp (IntPtr device,
			float r, float g, float b, float brightness, float contrast);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern uint Device_getColorFormat (IntPtr device);

		/// <summary>
		/// Returns a pointer to an ANSI string, which the Version property reads and parses.
		/// </summary>
		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr Device_getVersion (IntPtr device);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool Device_run (IntPtr device);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern void Device_yield (IntPtr device);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern void Device_sleep (IntPtr device, uint time, bool pauseTimer);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool Device_isWindowActive (IntPtr device);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool Device_isWindowFocused (IntPtr device);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool Device_isWindowMinimized (IntPtr device);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool Device_isFullscreen (IntPtr device);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern void Device_minimizeWindow (IntPtr device);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern void Device_maximizeWindow (IntPtr device);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern void Device_restoreWindow (IntPtr device);


		/// <summary>
		/// Returns a raw pointer; EventReceiver turns it back into a managed object through
		/// IUnknown, and EventReceiverPtr hands it out unchanged.
		/// </summary>
		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr Device_GetEventReceiver (IntPtr device);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern void Device_SetEventReceiver (IntPtr device, IntPtr receiver);



		/// <summary>
		/// These fields hold the wrappers built once in the constructor; replacing one through its
		/// property changes only the managed reference and never the native device's subsystem.
		/// </summary>
		internal Video.VideoDriver driver;
		internal Scene.SceneManager manager;
		internal GUIEnvironment environment;
		internal OSOperator os;
		internal FileSystem fileSystem;
		internal CursorControl cursorControl;
		internal Timer timer;
		/// <summary>
		/// Holds the last value written through WindowCaption; it is never read back from the
		/// native window, so it stays null until the setter runs.
		/// </summary>
		internal string caption;

		/// <summary>
		/// Defaults are the software driver, a 640x480 window, 16 bits, and stencil buffer, vsync
		/// and fullscreen all off.
		/// </summary>
		public Device() : this(DriverTypes.Software, new Dimension2D(640,480)
			,16,false,false,false) {}
		/// <summary>
		/// Each shorter overload chains to the six-argument constructor, filling missing bits with
		/// 16 and missing flags with false.
		/// </summary>
		public Device(DriverTypes driverType, Dimension2D dimensions
			,bool fullscreen) : this(driverType,dimensions,16,fullscreen,false,false) {}
		public Device(DriverTypes driverType) : this(driverType,new Dimension2D(640,480)
			,16,false,false,false) {}
		public Device(DriverTypes driverType, Dimension2D dimensions) 
			: this(driverType,dimensions,16,false,false,false) {}
		public Device(DriverTypes driverType, Dimension2D dimensions, uint bits) 
			: this(driverType,dimensions,bits,false,false,false) {}
		public Device(DriverTypes driverType, Dimension2D dimensions, uint bits,
			bool fullscreen) : this(driverType,dimensions,bits,fullscreen,false,false) {}
		public Device(DriverTypes driverType, Dimension2D dimensions, uint bits,
			bool fullscreen, bool stencilBuffer) : this(driverType,dimensions,bits,fullscreen
			,stencilBuffer,false) {}
		/// <summary>
		/// The native handle must be stored first because every subsystem lookup below passes it.
		/// The wrappers are created in a fixed order from that single handle.
		/// </summary>
		public Device(DriverTypes driverType, Dimension2D dimensions, uint bits,
			bool fullscreen, bool stencilBuffer, bool vSync)
		{
			// The driver type crosses as its numeric enum value, and the width and height are
			// taken from the Dimension2D.
			pointer = CreateNewInstance ((uint)driverType,dimensions.Width,dimensions.Height,bits,
				fullscreen, stencilBuffer, vSync);
			driver = Video.VideoDriver.CreateVideoDriver(Device_getVideoDriver(pointer));
			manager = Scene.SceneManager.CreateSceneManager(Device_getSceneManager(pointer));
			environment = GUIEnvironment.CreateGUIEnvironment(Device_getGUIEnvironment(pointer));
			fileSystem = FileSystem.CreateFileSystem(Device_getFileSystem(pointer));
			timer = Timer.CreateTimer(Device_getTimer(pointer));
			cursorControl = CursorControl.CreateCursorControl(Device_getCursorControl(pointer));
			// OSOperator is built through its public constructor, which hands the pointer to the
			// base class; the other subsystems use static factory methods instead.
			os = new OSOperator(Device_getOSOperator(pointer));
		}

		public Video.VideoDriver VideoDriver{
			get { return driver; }
			set { driver = value; }
		}

		public Scene.SceneManager SceneManager{
			get { return manager; }
			set { manager = value; }
		}

		public GUIEnvironment GUIEnvironment{
			get { return environment; }
			set { environment = value; }
		}

		public FileSystem FileSystem{
			get { return fileSystem; }
			set { fileSystem = value; }
		}

		public CursorControl CursorControl{
			get { return cursorControl; }
			set { cursorControl = value; }
		}

		public Timer Timer{
			get { return timer; }
			set { timer = value; }
		}

		public OSOperator OSOperator{
			get { return os; }
			set { os = value; }
		}

		/// <summary>
		/// The setter updates the native window before caching the text, so the getter reports what
		/// was last sent rather than querying the window.
		/// </summary>
		public string WindowCaption{
			get { return caption; }
			set {
				Device_setWindowCaption(pointer,value);
				caption = value;
			}
		}

		/// <summary>
		/// The getter wraps the native IUnknown pointer in a managed object and casts it, which
		/// fails if that object does not implement IEventReceiver. The setter passes the IUnknown
		/// pointer of the given object.
		/// </summary>
		public IEventReceiver EventReceiver{
			get {
				return (IEventReceiver)Marshal.GetObjectForIUnknown(Device_GetEventReceiver(pointer));
			}
			set { Device_SetEventReceiver(pointer, Marshal.GetIUnknownForObject(value)); }
		}

		public IntPtr EventReceiverPtr{
			get { return Device_GetEventReceiver(pointer); }
		}

		/// <summary>
		/// Casts the native uint straight to the enum, so an unknown value yields an unnamed
		/// ColorFormat rather than an error.
		/// </summary>
		public ColorFormat ColorFormat { 
			get { return (ColorFormat)Device_getColorFormat (pointer); }
		}

		public bool IsWindowActive {get{ return Device_isWindowActive(pointer);} }
		public bool IsWindowFocused {get{ return Device_isWindowFocused(pointer);} }
		public bool IsWindowMinimized {get{ return Device_isWindowMinimized(pointer);} }
		public bool IsFullscreen {get{ return Device_isFullscreen(pointer);} }
		/// <summary>
		/// This property is write-only because only a native setter is imported.
		/// </summary>
		public bool AllowResizing { set{ Device_setResizeable(pointer,value);} }

		/// <summary>
		/// Version parsing requires a dotted numeric string. For example, "1.8.4" gives Major 1,
		/// Minor 8 and Build 4, whereas text that is not in that form makes System.Version throw.
		/// </summary>
		public System.Version Version {
			get {
				return new System.Version(Marshal.PtrToStringAnsi(Device_getVersion(pointer)));
			}
		}

		/// <summary>
		/// This property is write-only; the five GammaRamp fields are passed to the native call as
		/// separate floats.
		/// </summary>
		public GammaRamp GammaRamp {
			set {
				Device_setGammaRamp (pointer, value.r, value.g, value.b, value.brightness, value.contrast);
			}
		}

		/// <summary>
		/// Returns the native run result unchanged; any loop that depends on it is up to the
		/// caller.
		/// </summary>
		public bool Run() {
			return Device_run(pointer);
		}

		public void Yield() {
			Device_yield(pointer);
		}

		/// <summary>
		/// Keeps the device timer running during the sleep by passing false for pauseTimer.
		/// </summary>
		public void Sleep (uint time){
			Device_sleep(pointer,time,false);
		}

		public void Sleep (uint time, bool pauseTimer){
			Device_sleep(pointer,time,pauseTimer);
		}

		public void MinimizeWindow() {
			Device_minimizeWindow(pointer);
		}

		public void MaximizeWindow() {
			Device_maximizeWindow(pointer);
		}

		public void RestoreWindow() {
			Device_restoreWindow(pointer);
		}

	}

	/// <summary>
	/// Wraps an operating-system helper handle that Device obtains. Each member makes one native
	/// call and converts its result.
	/// </summary>
	public class OSOperator : ReferenceCounted
	{
		/// <summary>
		/// Clipboard text is sent as an ANSI BSTR, so characters outside the ANSI code page may not
		/// survive.
		/// </summary>
		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool OSOperator_CopyToClipboard (IntPtr os,
			[MarshalAs (UnmanagedType.AnsiBStr)] string text);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr OSOperator_GetTextFromClipboard (IntPtr os);

		/// <summary>
		/// Returns a pointer that the property reads as a BSTR, whereas clipboard text is read as
		/// ANSI; each read must match what the native side allocates.
		/// </summary>
		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr OSOperator_GetOperationSystemVersion (IntPtr os);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool OSOperator_GetProcessorSpeedMHz (IntPtr os, ref uint speed);

		[DllImport ("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool OSOperator_GetSystemMemory (IntPtr os, ref uint total,
			ref uint available);

		public OSOperator(IntPtr pointer) : base(pointer) { }

		/// <summary>
		/// The getter copies an ANSI string from the returned pointer, and a zero pointer yields
		/// null. The setter discards the native success flag.
		/// </summary>
		public string Clipboard {
			get {
				return Marshal.PtrToStringAnsi(OSOperator_GetTextFromClipboard (pointer));
			}
			set {
				OSOperator_CopyToClipboard(pointer,value);
			}
		}

		public string OperationSystemVersion {
			get {
				return Marshal.PtrToStringBSTR(OSOperator_GetOperationSystemVersion (pointer));
			}
		}

		/// <summary>
		/// speed starts at 0, and the native success flag is dropped, so a failed call returns 0.
		/// </summary>
		public uint ProcessorSpeedMHz {
			get { 
				uint speed = 0;
				OSOperator_GetProcessorSpeedMHz (pointer,ref speed);
				return speed;
			}
		}

		/// <summary>
		/// total and available are passed by reference so the native call writes them in place. Its
		/// success flag is ignored, so a failure returns whatever a fresh SystemMemory holds.
		/// </summary>
		public SystemMemory SystemMemory {
			get {
				SystemMemory memory = new SystemMemory();
				OSOperator_GetSystemMemory(pointer,ref memory.total,ref memory.available);
				return memory;
			}
		}
	}
}
