// Stand-in for the native IrrlichtW.dll that the C# classes import. It is not the original
// wrapper: it exports the functions the managed code calls, with the same names and parameters,
// and hands each call to Debian's Irrlicht 1.8.5 engine (libirrlicht-dev).
//
// Conventions, set by the C# side:
// - Every reference-counted engine object crosses as its IReferenceCounted subobject, so that
//   ReferenceCounted_* work on any wrapper; in<T>() casts back to the class a call needs.
//   A node's material crosses as a plain SMaterial address.
// - A managed bool is a 4-byte int. AnsiBStr and default strings arrive as 8-bit C strings,
//   BStr strings as UTF-16.
#include <irrlicht.h>
#include <cstdint>
#include <cstring>
#include <string>

using namespace irr;

typedef int BOOL;

template <class T> static void* out(T* p) { return p ? static_cast<IReferenceCounted*>(p) : 0; }
template <class T> static T* in(void* p) { return p ? dynamic_cast<T*>(static_cast<IReferenceCounted*>(p)) : 0; }

static core::stringw wide(const char16_t* text)
{
	core::stringw s;
	for (; text && *text; ++text)
		s.append((wchar_t)*text);
	return s;
}

// Returns text as UTF-16; with bstr, a 4-byte byte length stands before it, as a BSTR has.
// The buffer stays valid until the next call.
static const char16_t* utf16(const wchar_t* text, bool bstr)
{
	static std::u16string buffer;
	std::u16string s;
	for (; text && *text; ++text)
		s += (char16_t)*text;
	uint32_t bytes = s.size() * 2;
	buffer.assign(bstr ? 2 : 0, u'\0');
	if (bstr)
		std::memcpy(&buffer[0], &bytes, 4);
	buffer += s;
	return buffer.c_str() + (bstr ? 2 : 0);
}

static core::vector3df vec(float x, float y, float z) { return core::vector3df(x, y, z); }

static void get(const core::vector3df& v, float* x, float* y, float* z)
{
	*x = v.X;
	*y = v.Y;
	*z = v.Z;
}

// ---------------------------------------------------------------- events

// The flat event of IrrEventRaw.cs: same field order and sizes.
struct IrrEventRaw
{
	int32_t EventType;
	void* Caller;
	void* Element;
	int32_t GUIEventType;
	uint32_t ButtonStates;
	int16_t Axis[6];
	uint16_t POV;
	uint8_t Joystick;
	char16_t Char;
	int32_t Key;
	uint32_t KeyModifiers;
	const char* LogTextPtr;
	int32_t LogLevel;
	int32_t MouseX;
	int32_t MouseY;
	float MouseWheel;
	uint32_t MouseModifiers;
	uint32_t MouseButtonStates;
	int32_t MouseEvent;
	int32_t UserData1;
	int32_t UserData2;
};

typedef BOOL (*EventCallback)(IrrEventRaw* e);
static EventCallback callback = 0;

// The COM view of a managed IEventReceiver: IUnknown's three methods, then OnEvent.
struct ComReceiver;
struct ComReceiverVtbl
{
	int32_t (*QueryInterface)(ComReceiver* self, const uint8_t* iid, void** result);
	uint32_t (*AddRef)(ComReceiver* self);
	uint32_t (*Release)(ComReceiver* self);
	int32_t (*OnEvent)(ComReceiver* self, IrrEventRaw* e, int16_t* result);
};
struct ComReceiver { ComReceiverVtbl* vtbl; };

// IEventReceiver's GUID {6B1E4D7A-3C2F-4E8B-9A51-2D7C0F4B8E13} in its binary layout.
static const uint8_t IID_IEventReceiver[16] = { 0x7A, 0x4D, 0x1E, 0x6B, 0x2F, 0x3C, 0x8B, 0x4E,
	0x9A, 0x51, 0x2D, 0x7C, 0x0F, 0x4B, 0x8E, 0x13 };

// Each device gets one: it flattens the engine's event and hands it to the receiver set on the
// device, or else to the function registered through initCallBack.
class Receiver : public IEventReceiver
{
public:
	ComReceiver* com;

	Receiver() : com(0) {}
	~Receiver() { set(0); }

	void set(ComReceiver* receiver)
	{
		if (com)
			com->vtbl->Release(com);
		com = receiver;
		if (com)
			com->vtbl->AddRef(com);
	}

	virtual bool OnEvent(const SEvent& ev)
	{
		IrrEventRaw e;
		std::memset(&e, 0, sizeof e);
		e.EventType = ev.EventType;
		switch (ev.EventType)
		{
		case EET_GUI_EVENT:
			e.Caller = out(ev.GUIEvent.Caller);
			e.Element = out(ev.GUIEvent.Element);
			e.GUIEventType = ev.GUIEvent.EventType;
			break;
		case EET_MOUSE_INPUT_EVENT:
			e.MouseX = ev.MouseInput.X;
			e.MouseY = ev.MouseInput.Y;
			e.MouseWheel = ev.MouseInput.Wheel;
			e.MouseModifiers = (ev.MouseInput.Shift ? 1 : 0) | (ev.MouseInput.Control ? 2 : 0);
			e.MouseButtonStates = ev.MouseInput.ButtonStates;
			e.MouseEvent = ev.MouseInput.Event;
			break;
		case EET_KEY_INPUT_EVENT:
			e.Char = (char16_t)ev.KeyInput.Char;
			e.Key = ev.KeyInput.Key;
			e.KeyModifiers = (ev.KeyInput.PressedDown ? 1 : 0) | (ev.KeyInput.Shift ? 2 : 0)
				| (ev.KeyInput.Control ? 4 : 0);
			break;
		case EET_JOYSTICK_INPUT_EVENT:
			e.ButtonStates = ev.JoystickEvent.ButtonStates;
			for (int i = 0; i < 6; ++i)
				e.Axis[i] = ev.JoystickEvent.Axis[i];
			e.POV = ev.JoystickEvent.POV;
			e.Joystick = ev.JoystickEvent.Joystick;
			break;
		case EET_LOG_TEXT_EVENT:
			e.LogTextPtr = ev.LogEvent.Text;
			e.LogLevel = ev.LogEvent.Level;
			break;
		case EET_USER_EVENT:
			e.UserData1 = ev.UserEvent.UserData1;
			e.UserData2 = ev.UserEvent.UserData2;
			break;
		default:
			break;
		}
		if (com)
		{
			ComReceiver* receiver = 0;
			int16_t handled = 0;
			if (com->vtbl->QueryInterface(com, IID_IEventReceiver, (void**)&receiver) != 0 || !receiver)
				return false;
			receiver->vtbl->OnEvent(receiver, &e, &handled);
			receiver->vtbl->Release(receiver);
			return handled != 0;
		}
		return callback && callback(&e);
	}
};

extern "C" {

BOOL initCallBack(EventCallback cb)
{
	callback = cb;
	return 1;
}

// ---------------------------------------------------------------- reference counting

BOOL ReferenceCounted_Drop(void* rc)
{
	IrrlichtDevice* device = in<IrrlichtDevice>(rc);
	if (device && device->getReferenceCount() == 1)
	{
		Receiver* receiver = dynamic_cast<Receiver*>(device->getEventReceiver());
		bool dropped = device->drop();
		delete receiver;
		return dropped;
	}
	return static_cast<IReferenceCounted*>(rc)->drop();
}

void ReferenceCounted_Grab(void* rc) { static_cast<IReferenceCounted*>(rc)->grab(); }
int ReferenceCounted_GetReferenceCount(void* rc) { return static_cast<IReferenceCounted*>(rc)->getReferenceCount(); }
const char* ReferenceCounted_GetDebugName(void* rc) { return static_cast<IReferenceCounted*>(rc)->getDebugName(); }

// ---------------------------------------------------------------- device

void* CreateNewInstance(uint32_t deviceType, uint32_t width, uint32_t height, uint32_t bits,
	BOOL fullscreen, BOOL stencilBuffer, BOOL vSync)
{
	SIrrlichtCreationParameters p;
	p.DriverType = (video::E_DRIVER_TYPE)deviceType;
	p.WindowSize = core::dimension2d<u32>(width, height);
	p.Bits = bits;
	p.Fullscreen = fullscreen;
	p.Stencilbuffer = stencilBuffer;
	p.Vsync = vSync;
	Receiver* receiver = new Receiver();
	p.EventReceiver = receiver;
	IrrlichtDevice* device = createDeviceEx(p);
	if (!device)
		delete receiver;
	return out(device);
}

void* Device_getVideoDriver(void* d) { return out(in<IrrlichtDevice>(d)->getVideoDriver()); }
void* Device_getSceneManager(void* d) { return out(in<IrrlichtDevice>(d)->getSceneManager()); }
void* Device_getGUIEnvironment(void* d) { return out(in<IrrlichtDevice>(d)->getGUIEnvironment()); }
void* Device_getOSOperator(void* d) { return out(in<IrrlichtDevice>(d)->getOSOperator()); }
void* Device_getFileSystem(void* d) { return out(in<IrrlichtDevice>(d)->getFileSystem()); }
void* Device_getCursorControl(void* d) { return out(in<IrrlichtDevice>(d)->getCursorControl()); }
void* Device_getTimer(void* d) { return out(in<IrrlichtDevice>(d)->getTimer()); }
void Device_setWindowCaption(void* d, const char16_t* text) { in<IrrlichtDevice>(d)->setWindowCaption(wide(text).c_str()); }
void Device_setResizeable(void* d, BOOL resizable) { in<IrrlichtDevice>(d)->setResizable(resizable); }
void Device_setGammaRamp(void* d, float r, float g, float b, float brightness, float contrast)
{
	in<IrrlichtDevice>(d)->setGammaRamp(r, g, b, brightness, contrast);
}
uint32_t Device_getColorFormat(void* d) { return in<IrrlichtDevice>(d)->getColorFormat(); }
const char* Device_getVersion(void* d) { return in<IrrlichtDevice>(d)->getVersion(); }
BOOL Device_run(void* d) { return in<IrrlichtDevice>(d)->run(); }
void Device_yield(void* d) { in<IrrlichtDevice>(d)->yield(); }
void Device_sleep(void* d, uint32_t time, BOOL pauseTimer) { in<IrrlichtDevice>(d)->sleep(time, pauseTimer); }
BOOL Device_isWindowActive(void* d) { return in<IrrlichtDevice>(d)->isWindowActive(); }
BOOL Device_isWindowFocused(void* d) { return in<IrrlichtDevice>(d)->isWindowFocused(); }
BOOL Device_isWindowMinimized(void* d) { return in<IrrlichtDevice>(d)->isWindowMinimized(); }
BOOL Device_isFullscreen(void* d) { return in<IrrlichtDevice>(d)->isFullscreen(); }
void Device_minimizeWindow(void* d) { in<IrrlichtDevice>(d)->minimizeWindow(); }
void Device_maximizeWindow(void* d) { in<IrrlichtDevice>(d)->maximizeWindow(); }
void Device_restoreWindow(void* d) { in<IrrlichtDevice>(d)->restoreWindow(); }

void* Device_GetEventReceiver(void* d)
{
	Receiver* receiver = dynamic_cast<Receiver*>(in<IrrlichtDevice>(d)->getEventReceiver());
	return receiver ? receiver->com : 0;
}

void Device_SetEventReceiver(void* d, ComReceiver* com)
{
	Receiver* receiver = dynamic_cast<Receiver*>(in<IrrlichtDevice>(d)->getEventReceiver());
	if (receiver)
		receiver->set(com);
}

// ---------------------------------------------------------------- OS, timer, cursor, files

BOOL OSOperator_CopyToClipboard(void* os, const char* text)
{
	in<IOSOperator>(os)->copyToClipboard(text);
	return 1;
}
const char* OSOperator_GetTextFromClipboard(void* os) { return in<IOSOperator>(os)->getTextFromClipboard(); }
const char16_t* OSOperator_GetOperationSystemVersion(void* os)
{
	return utf16(core::stringw(in<IOSOperator>(os)->getOperatingSystemVersion()).c_str(), true);
}
BOOL OSOperator_GetProcessorSpeedMHz(void* os, uint32_t* speed) { return in<IOSOperator>(os)->getProcessorSpeedMHz(speed); }
BOOL OSOperator_GetSystemMemory(void* os, uint32_t* total, uint32_t* available)
{
	return in<IOSOperator>(os)->getSystemMemory(total, available);
}

uint32_t Timer_GetTime(void* t) { return in<ITimer>(t)->getTime(); }

BOOL CursorControl_isVisible(void* c) { return in<gui::ICursorControl>(c)->isVisible(); }
void CursorControl_setVisible(void* c, BOOL visible) { in<gui::ICursorControl>(c)->setVisible(visible); }

BOOL FileSystem_addFileArchive(void* fs, const char* path, BOOL ignoreCase, BOOL ignorePaths,
	uint32_t archiveType, const char* password)
{
	return in<io::IFileSystem>(fs)->addFileArchive(path, ignoreCase, ignorePaths,
		(io::E_FILE_ARCHIVE_TYPE)archiveType, password ? password : "");
}
BOOL FileSystem_addFolderFileArchive(void* fs, const char* path, BOOL ignoreCase, BOOL ignorePaths)
{
	return in<io::IFileSystem>(fs)->addFolderFileArchive(path, ignoreCase, ignorePaths);
}
BOOL FileSystem_addPakFileArchive(void* fs, const char* path, BOOL ignoreCase, BOOL ignorePaths)
{
	return in<io::IFileSystem>(fs)->addPakFileArchive(path, ignoreCase, ignorePaths);
}
BOOL FileSystem_addZipFileArchive(void* fs, const char* path, BOOL ignoreCase, BOOL ignorePaths)
{
	return in<io::IFileSystem>(fs)->addZipFileArchive(path, ignoreCase, ignorePaths);
}

// ---------------------------------------------------------------- video driver

BOOL Driver_beginScene(void* d, BOOL backBuffer, BOOL zBuffer, uint32_t a, uint32_t r, uint32_t g, uint32_t b)
{
	return in<video::IVideoDriver>(d)->beginScene(backBuffer, zBuffer, video::SColor(a, r, g, b));
}
BOOL Driver_endScene(void* d) { return in<video::IVideoDriver>(d)->endScene(); }
int Driver_getFPS(void* d) { return in<video::IVideoDriver>(d)->getFPS(); }
const char16_t* Driver_getName(void* d) { return utf16(in<video::IVideoDriver>(d)->getName(), false); }
void* Driver_getTexture(void* d, const char* path) { return out(in<video::IVideoDriver>(d)->getTexture(path)); }

// ---------------------------------------------------------------- GUI

BOOL GUI_DrawAll(void* env)
{
	in<gui::IGUIEnvironment>(env)->drawAll();
	return 1;
}

void* GUI_addStaticText(void* env, const char16_t* text, int x, int y, int x2, int y2,
	BOOL border, BOOL wordWrap, int id, BOOL fillBackground)
{
	return out(in<gui::IGUIEnvironment>(env)->addStaticText(wide(text).c_str(),
		core::rect<s32>(x, y, x2, y2), border, wordWrap, 0, id, fillBackground));
}

void* GUI_addImage(void* env, int x1, int y1, int x2, int y2, void* parent, int id, const char16_t* text)
{
	return out(in<gui::IGUIEnvironment>(env)->addImage(core::rect<s32>(x1, y1, x2, y2),
		in<gui::IGUIElement>(parent), id, wide(text).c_str()));
}

void* GUI_addImage2(void* env, void* image, int x, int y, BOOL useAlphaChannel, void* parent, int id,
	const char16_t* text)
{
	return out(in<gui::IGUIEnvironment>(env)->addImage(in<video::ITexture>(image),
		core::position2d<s32>(x, y), useAlphaChannel, in<gui::IGUIElement>(parent), id, wide(text).c_str()));
}

} // extern "C"
