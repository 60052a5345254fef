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

// ---------------------------------------------------------------- scene manager

BOOL Scene_DrawAll(void* m)
{
	in<scene::ISceneManager>(m)->drawAll();
	return 1;
}
void* Scene_GetVideoDriver(void* m) { return out(in<scene::ISceneManager>(m)->getVideoDriver()); }
void* Scene_getMesh(void* m, const char* path) { return out(in<scene::ISceneManager>(m)->getMesh(path)); }

void* Scene_addAnimatedMeshSceneNode(void* m, void* mesh, int id, float xPos, float yPos, float zPos,
	float xRot, float yRot, float zRot, float xScale, float yScale, float zScale)
{
	return out(in<scene::ISceneManager>(m)->addAnimatedMeshSceneNode(in<scene::IAnimatedMesh>(mesh), 0, id,
		vec(xPos, yPos, zPos), vec(xRot, yRot, zRot), vec(xScale, yScale, zScale)));
}

void* Scene_addCubeSceneNode(void* m, float size, void* parent, int id, float xPos, float yPos, float zPos,
	float xRot, float yRot, float zRot, float xScale, float yScale, float zScale)
{
	return out(in<scene::ISceneManager>(m)->addCubeSceneNode(size, in<scene::ISceneNode>(parent), id,
		vec(xPos, yPos, zPos), vec(xRot, yRot, zRot), vec(xScale, yScale, zScale)));
}

void* Scene_addSphereSceneNode(void* m, float radius, int polyCount, void* parent, int id, float xPos,
	float yPos, float zPos, float xRot, float yRot, float zRot, float xScale, float yScale, float zScale)
{
	return out(in<scene::ISceneManager>(m)->addSphereSceneNode(radius, polyCount, in<scene::ISceneNode>(parent),
		id, vec(xPos, yPos, zPos), vec(xRot, yRot, zRot), vec(xScale, yScale, zScale)));
}

void* Scene_addTerrainSceneNode(void* m, const char* path, int id, float xPos, float yPos, float zPos,
	float xRot, float yRot, float zRot, float xScale, float yScale, float zScale, int maxLod)
{
	return out(in<scene::ISceneManager>(m)->addTerrainSceneNode(path, 0, id, vec(xPos, yPos, zPos),
		vec(xRot, yRot, zRot), vec(xScale, yScale, zScale), video::SColor(255, 255, 255, 255), maxLod));
}

void* Scene_addCameraSceneNodeFPS(void* m, int id, float rotateSpeed, float moveSpeed,
	BOOL noVerticalMovement, float jumpSpeed, BOOL invertMouse, BOOL makeActive)
{
	return out(in<scene::ISceneManager>(m)->addCameraSceneNodeFPS(0, rotateSpeed, moveSpeed, id, 0, 0,
		noVerticalMovement, jumpSpeed, invertMouse, makeActive));
}

void* Scene_addSkyDomeSceneNode(void* m, void* tex, uint32_t hRes, uint32_t vRes, float texturePercentage,
	float spherePercentage, float radius, int id)
{
	return out(in<scene::ISceneManager>(m)->addSkyDomeSceneNode(in<video::ITexture>(tex), hRes, vRes,
		texturePercentage, spherePercentage, radius, 0, id));
}

void* Scene_AddOctree(void* m, void* mesh, int id, int minimalPolysPerNode, BOOL alsoAddIfMeshPointerZero)
{
	return out(in<scene::ISceneManager>(m)->addOctreeSceneNode(in<scene::IMesh>(mesh), 0, id,
		minimalPolysPerNode, alsoAddIfMeshPointerZero));
}

void* Scene_AddOctreeAnimated(void* m, void* mesh, int id, int minimalPolysPerNode, BOOL alsoAddIfMeshPointerZero)
{
	return out(in<scene::ISceneManager>(m)->addOctreeSceneNode(in<scene::IAnimatedMesh>(mesh), 0, id,
		minimalPolysPerNode, alsoAddIfMeshPointerZero));
}

void* Scene_createFlyCircleAnimator(void* m, float xPos, float yPos, float zPos, float radius, float speed,
	float xDir, float yDir, float zDir, float startPosition, float radiusEllipsoid)
{
	return out(in<scene::ISceneManager>(m)->createFlyCircleAnimator(vec(xPos, yPos, zPos), radius, speed,
		vec(xDir, yDir, zDir), startPosition, radiusEllipsoid));
}

void* Scene_createFlyStraightAnimator(void* m, float xStart, float yStart, float zStart, float xEnd,
	float yEnd, float zEnd, uint32_t timeForWay, BOOL loop, BOOL pingpong)
{
	return out(in<scene::ISceneManager>(m)->createFlyStraightAnimator(vec(xStart, yStart, zStart),
		vec(xEnd, yEnd, zEnd), timeForWay, loop, pingpong));
}

// ---------------------------------------------------------------- scene nodes

static scene::ISceneNode* node(void* n) { return in<scene::ISceneNode>(n); }

void SceneNode_AddAnimator(void* n, void* a) { node(n)->addAnimator(in<scene::ISceneNodeAnimator>(a)); }
void SceneNode_AddChild(void* n, void* child) { node(n)->addChild(node(child)); }
void* SceneNode_Clone(void* n, void* newParent, void* newManager)
{
	return out(node(n)->clone(node(newParent), in<scene::ISceneManager>(newManager)));
}
void SceneNode_GetAbsolutePosition(void* n, float* x, float* y, float* z) { get(node(n)->getAbsolutePosition(), x, y, z); }
uint32_t SceneNode_GetAutomaticCulling(void* n) { return node(n)->getAutomaticCulling(); }
int SceneNode_GetID(void* n) { return node(n)->getID(); }
void* SceneNode_GetMaterial(void* n, uint32_t num) { return &node(n)->getMaterial(num); }
uint32_t SceneNode_GetMaterialCount(void* n) { return node(n)->getMaterialCount(); }
const char* SceneNode_GetName(void* n) { return node(n)->getName(); }
void* SceneNode_GetParent(void* n) { return out(node(n)->getParent()); }
void SceneNode_GetPosition(void* n, float* x, float* y, float* z) { get(node(n)->getPosition(), x, y, z); }
void SceneNode_GetRotation(void* n, float* x, float* y, float* z) { get(node(n)->getRotation(), x, y, z); }
void SceneNode_GetScale(void* n, float* x, float* y, float* z) { get(node(n)->getScale(), x, y, z); }
void* SceneNode_GetTriangleSelector(void* n) { return out(node(n)->getTriangleSelector()); }
uint32_t SceneNode_GetType(void* n) { return node(n)->getType(); }
int SceneNode_IsDebugDataVisible(void* n) { return node(n)->isDebugDataVisible(); }
BOOL SceneNode_IsDebugObject(void* n) { return node(n)->isDebugObject(); }
BOOL SceneNode_IsTrulyVisible(void* n) { return node(n)->isTrulyVisible(); }
BOOL SceneNode_IsVisible(void* n) { return node(n)->isVisible(); }
void SceneNode_Remove(void* n) { node(n)->remove(); }
void SceneNode_RemoveAll(void* n) { node(n)->removeAll(); }
void SceneNode_RemoveAnimator(void* n, void* a) { node(n)->removeAnimator(in<scene::ISceneNodeAnimator>(a)); }
void SceneNode_RemoveAnimators(void* n) { node(n)->removeAnimators(); }
void SceneNode_RemoveChild(void* n, void* child) { node(n)->removeChild(node(child)); }
void SceneNode_Render(void* n) { node(n)->render(); }
void SceneNode_SetAutomaticCulling(void* n, uint32_t culling) { node(n)->setAutomaticCulling(culling); }
void SceneNode_SetDebugDataVisible(void* n, int state) { node(n)->setDebugDataVisible(state); }
void SceneNode_SetID(void* n, int id) { node(n)->setID(id); }
void SceneNode_SetIsDebugObject(void* n, BOOL debugObject) { node(n)->setIsDebugObject(debugObject); }
void SceneNode_SetMaterialFlag(void* n, int flag, BOOL value) { node(n)->setMaterialFlag((video::E_MATERIAL_FLAG)flag, value); }
void SceneNode_SetMaterialTexture(void* n, int layer, void* tex) { node(n)->setMaterialTexture(layer, in<video::ITexture>(tex)); }
void SceneNode_SetName(void* n, const char* name) { node(n)->setName(name); }
void SceneNode_SetParent(void* n, void* parent) { node(n)->setParent(node(parent)); }
void SceneNode_SetPosition(void* n, float x, float y, float z) { node(n)->setPosition(vec(x, y, z)); }
void SceneNode_SetRotation(void* n, float x, float y, float z) { node(n)->setRotation(vec(x, y, z)); }
void SceneNode_SetScale(void* n, float x, float y, float z) { node(n)->setScale(vec(x, y, z)); }
void SceneNode_SetTrianlgeSelector(void* n, void* selector) { node(n)->setTriangleSelector(in<scene::ITriangleSelector>(selector)); }
void SceneNode_SetVisible(void* n, BOOL visible) { node(n)->setVisible(visible); }
void SceneNode_UpdateAbsolutePosition(void* n) { node(n)->updateAbsolutePosition(); }

// ---------------------------------------------------------------- animated mesh nodes

static scene::IAnimatedMeshSceneNode* animated(void* n) { return in<scene::IAnimatedMeshSceneNode>(n); }

void AniMesh_SetMD2Animation(void* n, uint32_t animation) { animated(n)->setMD2Animation((scene::EMD2_ANIMATION_TYPE)animation); }
float AniMesh_GetAnimationSpeed(void* n) { return animated(n)->getAnimationSpeed(); }
int AniMesh_GetEndFrame(void* n) { return animated(n)->getEndFrame(); }
float AniMesh_GetFrameNr(void* n) { return animated(n)->getFrameNr(); }
uint32_t AniMesh_GetJointCount(void* n) { return animated(n)->getJointCount(); }
void* AniMesh_GetMesh(void* n) { return out(animated(n)->getMesh()); }
int AniMesh_GetStartFrame(void* n) { return animated(n)->getStartFrame(); }
BOOL AniMesh_SetFrameLoop(void* n, int begin, int end) { return animated(n)->setFrameLoop(begin, end); }
void AniMesh_SetAnimationSpeed(void* n, float framesPerSecond) { animated(n)->setAnimationSpeed(framesPerSecond); }
void AniMesh_SetCurrentFrame(void* n, float frame) { animated(n)->setCurrentFrame(frame); }
void AniMesh_SetMesh(void* n, void* mesh) { animated(n)->setMesh(in<scene::IAnimatedMesh>(mesh)); }
void AniMesh_SetTransitionTime(void* n, float time) { animated(n)->setTransitionTime(time); }

// ---------------------------------------------------------------- cameras

static scene::ICameraSceneNode* camera(void* n) { return in<scene::ICameraSceneNode>(n); }

void CameraSN_BindTargetAndRotation(void* c, BOOL bound) { camera(c)->bindTargetAndRotation(bound); }
float CameraSN_GetAspectRatio(void* c) { return camera(c)->getAspectRatio(); }
float CameraSN_GetFarValue(void* c) { return camera(c)->getFarValue(); }
float CameraSN_GetFOV(void* c) { return camera(c)->getFOV(); }
float CameraSN_GetNearValue(void* c) { return camera(c)->getNearValue(); }
void CameraSN_GetTarget(void* c, float* x, float* y, float* z) { get(camera(c)->getTarget(), x, y, z); }
void CameraSN_GetUpVector(void* c, float* x, float* y, float* z) { get(camera(c)->getUpVector(), x, y, z); }
BOOL CameraSN_GetTargetAndRotationBinding(void* c) { return camera(c)->getTargetAndRotationBinding(); }
BOOL CameraSN_IsInputRecieverEnabled(void* c) { return camera(c)->isInputReceiverEnabled(); }
BOOL CameraSN_IsOrthogonal(void* c) { return camera(c)->isOrthogonal(); }
void CameraSN_SetAspectRatio(void* c, float aspect) { camera(c)->setAspectRatio(aspect); }
void CameraSN_SetFarValue(void* c, float value) { camera(c)->setFarValue(value); }
void CameraSN_SetFOV(void* c, float fov) { camera(c)->setFOV(fov); }
void CameraSN_SetInputRecieverEnabled(void* c, BOOL enabled) { camera(c)->setInputReceiverEnabled(enabled); }
void CameraSN_SetNearValue(void* c, float value) { camera(c)->setNearValue(value); }
void CameraSN_SetTarget(void* c, float x, float y, float z) { camera(c)->setTarget(vec(x, y, z)); }
void CameraSN_SetUpVector(void* c, float x, float y, float z) { camera(c)->setUpVector(vec(x, y, z)); }

// ---------------------------------------------------------------- animators

static scene::ISceneNodeAnimator* animator(void* a) { return in<scene::ISceneNodeAnimator>(a); }

void SceneAnimator_AnimateNode(void* a, void* n, uint32_t timeMs) { animator(a)->animateNode(node(n), timeMs); }
void* SceneAnimator_CreateClone(void* a, void* n, void* newManager)
{
	return out(animator(a)->createClone(node(n), in<scene::ISceneManager>(newManager)));
}
int SceneAnimator_GetType(void* a) { return animator(a)->getType(); }
BOOL SceneAnimator_HasFinished(void* a) { return animator(a)->hasFinished(); }
BOOL SceneAnimator_IsEventReceiverEnabled(void* a) { return animator(a)->isEventReceiverEnabled(); }

// ---------------------------------------------------------------- materials (SMaterial addresses)

static video::SMaterial* material(void* m) { return static_cast<video::SMaterial*>(m); }

BOOL Material_GetFlag(void* m, int flag) { return material(m)->getFlag((video::E_MATERIAL_FLAG)flag); }
void Material_SetFlag(void* m, int flag, BOOL value) { material(m)->setFlag((video::E_MATERIAL_FLAG)flag, value); }
void* Material_GetTexture(void* m, uint32_t i) { return out(material(m)->getTexture(i)); }
BOOL Material_IsTransparent(void* m) { return material(m)->isTransparent(); }
void Material_SetTexture(void* m, uint32_t i, void* tex) { material(m)->setTexture(i, in<video::ITexture>(tex)); }

} // extern "C"
