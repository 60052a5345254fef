/*
 * Exercises the wrapper end to end with the default driver. An event handler is subscribed before
 * the device exists and prints every event, adding level and text only for log events. The media
 * folder is mounted so that bare file names resolve, and a scene is built from those names. Frames
 * are drawn for three seconds, and the values read back afterwards show whether animation,
 * animators and system queries did anything.
 */
using System;
using Irrlicht.Net;
using Irrlicht.Net.Core;
using Irrlicht.Net.Enums;
using Irrlicht.Net.Video;

// Opens a window, loads a model from the media folder (the one argument), animates a scene for a
// few seconds and prints what each step returned.
string media = args.Length > 0 ? args[0] : "example/media";

var receiver = new EventReceiver();
// Returning false reports the event as not handled, so the engine still processes it.
receiver.IrrEvent += e => {
	Console.WriteLine("event: " + e.EventType + (e.EventType == EventTypes.LogText ? " " + e.LogEvent.Level + ": " + e.LogEvent.Text : ""));
	return false;
};

using var device = new Device();
device.WindowCaption = "Irrlicht.Net example";
var driver = device.VideoDriver;
var scene = device.SceneManager;
// Prints whether mounting worked; if it did not, the bare names below yield objects with zero
// pointers rather than exceptions.
Console.WriteLine("mount " + media + ": " + device.FileSystem.AddFolderFileArchive(media));

var model = scene.AddAnimatedMeshSceneNode(scene.GetMesh("sydney.md2"));
model.SetMaterialTexture(0, driver.GetTexture("sydney.bmp"));
// The scene adds no light node, so lighting is switched off on the textured nodes.
model.SetMaterialFlag(MaterialFlags.Lighting, false);
model.Animation = AnimationTypes.Run;

var cube = scene.AddCubeSceneNode(15);
cube.SetMaterialFlag(MaterialFlags.Lighting, false);
// Circles the origin at radius 40; the fly-circle animator later moves the cube while DrawAll
// runs.
cube.AddAnimator(scene.CreateFlyCircleAnimator(new Vector3D(0, 0, 0), 40, 0.002f));
scene.AddSkyDomeSceneNode(driver.GetTexture("skydome.jpg"));

var camera = scene.AddCameraSceneNodeFPS();
camera.Position = new Vector3D(0, 10, -70);
// The target is copied once and does not follow the model afterwards.
camera.Target = model.Position;
device.GUIEnvironment.AddStaticText("Irrlicht.Net: sydney.md2 runs, the cube circles", new Rectangle<int>(10, 10, 320, 20), true);
device.CursorControl.Visible = false;

// Saved so the cube's movement can be printed once the loop ends.
Vector3D before = cube.Position;
uint start = device.Timer.GetTime();
// Stops when the window closes (Run returns false) or after 3000 ms; uint subtraction still gives
// the elapsed time if the timer value wraps.
while (device.Run() && device.Timer.GetTime() - start < 3000) {
	driver.BeginScene(new Color(255, 100, 101, 140));
	scene.DrawAll();
	device.GUIEnvironment.DrawAll();
	driver.EndScene();
}

Console.WriteLine("driver: " + driver.Name + ", " + driver.FPS + " fps");
Console.WriteLine("model at " + Text(model.Position) + ", frames " + model.StartFrame + "-" + model.EndFrame + ", now " + model.CurrentFrame);
Console.WriteLine("cube from " + Text(before) + " to " + Text(cube.Position));
Console.WriteLine("camera target " + Text(camera.Target));
Console.WriteLine("OS: " + device.OSOperator.OperationSystemVersion);
Console.WriteLine("memory: " + device.OSOperator.SystemMemory.Available + " of " + device.OSOperator.SystemMemory.Total + " free");

// Formats each component with at most two decimals, so 3 prints as "3" and 0.5 as "0.5".
static string Text(Vector3D v) => "(" + v.X.ToString("0.##") + ", " + v.Y.ToString("0.##") + ", " + v.Z.ToString("0.##") + ")";
