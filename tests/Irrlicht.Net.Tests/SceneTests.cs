/*
 * Covers the scene side with a fresh Null device per test. xUnit builds a new class instance for
 * each test and disposes it afterwards. The tests load meshes, add nodes with explicit placement,
 * and read the placement back. They also rearrange parents and clones, edit materials through both
 * node and material wrappers, and play MD2 animations. Cameras and animators are checked too, with
 * animators driven both directly and through DrawAll. Wrapper objects differ on every call, so
 * identity is always compared through the pointer field.
 */
using System;
using Irrlicht.Net.Core;
using Irrlicht.Net.Enums;
using Irrlicht.Net.Scene;
using Irrlicht.Net.Video;
using Xunit;

namespace Irrlicht.Net.Tests {
	public class SceneTests : IDisposable {
		readonly Device device = new Device(DriverTypes.Null);
		Scene.SceneManager Manager { get { return device.SceneManager; } }

		public void Dispose() {
			device.Dispose();
		}

		/// <summary>
		/// Compares floats to three decimal places, which absorbs rounding from the engine's float
		/// math.
		/// </summary>
		static void AssertVector(float x, float y, float z, Vector3D actual) {
			Assert.Equal(x, actual.X, 3);
			Assert.Equal(y, actual.Y, 3);
			Assert.Equal(z, actual.Z, 3);
		}

		[Fact]
		public void MeshesLoadAndNodesAreAddedWhereAsked() {
			AnimatedMesh mesh = Manager.GetMesh(Media.Get("sydney.md2"));
			Assert.NotEqual(IntPtr.Zero, mesh.pointer);
			Assert.Equal(IntPtr.Zero, Manager.GetMesh("/no/such/model.md2").pointer);

			// Arguments after the mesh are position, rotation, scale and node ID, each checked
			// back below.
			var model = Manager.AddAnimatedMeshSceneNode(mesh, new Vector3D(1, 2, 3), new Vector3D(0, 90, 0), new Vector3D(2, 2, 2), 5);
			AssertVector(1, 2, 3, model.Position);
			AssertVector(0, 90, 0, model.Rotation);
			AssertVector(2, 2, 2, model.Scale);
			Assert.Equal(5, model.ID);
			// Size 20, parent model, ID 6, then position, rotation and scale; only position,
			// scale, parent and type are asserted.
			var cube = Manager.AddCubeSceneNode(20, model, 6, new Vector3D(4, 5, 6), new Vector3D(10, 0, 0), new Vector3D(3, 3, 3));
			AssertVector(4, 5, 6, cube.Position);
			AssertVector(3, 3, 3, cube.Scale);
			Assert.Equal(model.pointer, cube.Parent.pointer);
			Assert.Equal(0x65627563u, cube.Type);
			var sphere = Manager.AddSphereSceneNode(8, 32, model, 7, new Vector3D(7, 8, 9));
			AssertVector(7, 8, 9, sphere.Position);
			Assert.Equal(7, sphere.ID);
			var terrain = Manager.AddTerrainSceneNode(Media.Get("terrain-heightmap.bmp"), 4, new Vector3D(-10, 0, -10));
			Assert.NotEqual(IntPtr.Zero, terrain.pointer);
			AssertVector(-10, 0, -10, terrain.Position);
			var sky = Manager.AddSkyDomeSceneNode(device.VideoDriver.GetTexture(Media.Get("skydome.jpg")));
			Assert.NotEqual(IntPtr.Zero, sky.pointer);
			Assert.Equal(mesh.pointer, model.Mesh.pointer);
			// The animated mesh is accepted directly here and through a Mesh cast on the next
			// call.
			Assert.NotEqual(IntPtr.Zero, Manager.AddOctree(mesh).pointer);
			Assert.NotEqual(IntPtr.Zero, Manager.AddOctree((Mesh)mesh, 1, 128, false).pointer);
			// With no native mesh a node is added only when asked.
			Assert.Equal(IntPtr.Zero, Manager.AddOctree(new Mesh(), 1, 128, false).pointer);
			Assert.NotEqual(IntPtr.Zero, Manager.AddOctree(new Mesh(), 1, 128, true).pointer);
		}

		[Fact]
		public void NodesAreDescribedAndPlaced() {
			var parent = Manager.AddCubeSceneNode();
			var node = Manager.AddSphereSceneNode(5, 16, parent);
			// The parent is moved after the child is attached, so the child's absolute position
			// must take that move into account.
			parent.Position = new Vector3D(10, 0, 0);
			node.Position = new Vector3D(1, 2, 3);
			node.Rotation = new Vector3D(0, 45, 0);
			node.Scale = new Vector3D(2, 1, 1);
			AssertVector(1, 2, 3, node.Position);
			AssertVector(0, 45, 0, node.Rotation);
			AssertVector(2, 1, 1, node.Scale);
			// Parent first, then child: the child's absolute position is the parent's (10,0,0)
			// plus its own (1,2,3), which gives (11,2,3). The parent has no rotation or scale, and
			// the child's own rotation and scale do not move its origin.
			parent.UpdateAbsolutePosition();
			node.UpdateAbsolutePosition();
			AssertVector(11, 2, 3, node.AbsolutePosition);

			node.ID = 42;
			node.Name = "ball";
			Assert.Equal(42, node.ID);
			Assert.Equal("ball", node.Name);
			Assert.True(node.IsTrulyVisible);
			// IsVisible is the node's own flag, while IsTrulyVisible also reads the ancestors, so
			// hiding the parent changes only the latter.
			parent.IsVisible = false;
			Assert.True(node.IsVisible);
			Assert.False(node.IsTrulyVisible);
			Assert.Equal(CullingType.Box, node.AutomaticCulling);
			node.AutomaticCulling = CullingType.FrustumSphere;
			Assert.Equal(CullingType.FrustumSphere, node.AutomaticCulling);
			node.IsDebugDataVisible = 4;
			Assert.Equal(4, node.IsDebugDataVisible);
			node.IsDebugObject = true;
			Assert.True(node.IsDebugObject);
			// With no selector set, the wrapper's pointer is zero.
			Assert.Equal(IntPtr.Zero, node.TriangleSelector.pointer);
			device.VideoDriver.BeginScene();
			node.Render();
			device.VideoDriver.EndScene();
		}

		[Fact]
		public void TheSceneGraphChanges() {
			var root = Manager.AddCubeSceneNode();
			// Saved to show later that RemoveAll detaches root's children but leaves root itself
			// under its own parent.
			var rootParent = root.Parent.pointer;
			var a = Manager.AddCubeSceneNode(10, root);
			var b = Manager.AddSphereSceneNode();
			// AddChild moves b away from the parent it was created under.
			root.AddChild(b);
			Assert.Equal(root.pointer, b.Parent.pointer);
			b.Parent = a;
			Assert.Equal(a.pointer, b.Parent.pointer);
			// A parent holds a reference to each child: keep b alive while it has none.
			b.Grab();
			a.RemoveChild(b);
			Assert.Equal(IntPtr.Zero, b.Parent.pointer);
			root.AddChild(b);
			// Releases the extra reference once root holds b again.
			b.Dispose();

			a.Position = new Vector3D(3, 4, 5);
			// Clone with no arguments keeps the original's parent (root) and copies the position;
			// the overloads that follow set a new parent, a manager, or both.
			var copy = a.Clone();
			Assert.NotEqual(a.pointer, copy.pointer);
			Assert.Equal(root.pointer, copy.Parent.pointer);
			AssertVector(3, 4, 5, copy.Position);
			var underB = a.Clone(b);
			Assert.Equal(b.pointer, underB.Parent.pointer);
			AssertVector(3, 4, 5, underB.Position);
			var sameManager = a.Clone(Manager);
			Assert.Equal(root.pointer, sameManager.Parent.pointer);
			AssertVector(3, 4, 5, sameManager.Position);
			var both = a.Clone(b, Manager);
			Assert.Equal(b.pointer, both.Parent.pointer);
			AssertVector(3, 4, 5, both.Position);

			var c = Manager.AddCubeSceneNode(10, root);
			c.Grab();
			// Remove detaches c from its parent; only the test's own Grab remains, so the count is
			// 1 until Dispose.
			c.Remove();
			Assert.Equal(IntPtr.Zero, c.Parent.pointer);
			Assert.Equal(1, c.ReferenceCount);
			c.Dispose();
			a.Grab();
			// a is grabbed first because RemoveAll drops the parent's reference to each child.
			root.RemoveAll();
			Assert.Equal(IntPtr.Zero, a.Parent.pointer);
			Assert.Equal(rootParent, root.Parent.pointer);
			a.Dispose();
		}

		[Fact]
		public void MaterialsHoldFlagsAndTextures() {
			var node = Manager.AddCubeSceneNode();
			Assert.Equal(1u, node.MaterialCount);
			// The test relies on this wrapper reading the node's live material: flags set through
			// the node show up here, and flags set here show up through GetMaterial.
			Material material = node.GetMaterial(0);
			Assert.True(material.Lighting);
			node.SetMaterialFlag(MaterialFlags.Lighting, false);
			Assert.False(material.GetFlag(MaterialFlags.Lighting));
			Assert.False(node.GetMaterial(0).Lighting);
			material.WireFrame = true;
			Assert.True(node.GetMaterial(0).GetFlag(MaterialFlags.WireFrame));
			material.SetFlag(MaterialFlags.FogEnabled, true);
			Assert.True(material.FogEnabled);
			material.PointCloud = true;
			material.FrontFaceCulling = true;
			material.BackfaceCulling = false;
			Assert.Equal(new[] { true, true, false }, new[] { material.PointCloud, material.FrontFaceCulling, material.BackfaceCulling });

			Texture texture = device.VideoDriver.GetTexture(Media.Get("wall.jpg"));
			// Texture layer 0 starts empty, so its pointer is zero.
			Assert.Equal(IntPtr.Zero, material.GetTexture(0).pointer);
			node.SetMaterialTexture(0, texture);
			Assert.Equal(texture.pointer, material.GetTexture(0).pointer);
			material.SetTexture(1, texture);
			Assert.Equal(texture.pointer, node.GetMaterial(0).GetTexture(1).pointer);
			Assert.False(material.IsTransparent);
		}

		[Fact]
		public void AnimatedMeshNodesPlayMd2Animations() {
			AnimatedMesh mesh = Manager.GetMesh(Media.Get("sydney.md2"));
			var node = Manager.AddAnimatedMeshSceneNode(mesh);
			// Before any animation is chosen, the node reports Count.
			Assert.Equal(AnimationTypes.Count, node.Animation);
			node.Animation = AnimationTypes.Run;
			Assert.Equal(AnimationTypes.Run, node.Animation);
			// The MD2 run loop holds frames 40 to 45, four engine frames each.
			Assert.Equal(160, node.StartFrame);
			Assert.Equal(183, node.EndFrame);
			// SetFrameLoop returns true, and the new bounds replace the run loop's 160–183.
			Assert.True(node.SetFrameLoop(0, 100));
			Assert.Equal(0, node.StartFrame);
			Assert.Equal(100, node.EndFrame);
			node.CurrentFrame = 50;
			Assert.Equal(50, node.CurrentFrame);
			node.AnimationSpeed = 12.5f;
			Assert.Equal(12.5f, node.AnimationSpeed);
			node.TransitionTime = 0;
			// The test expects this MD2 node to report no joints.
			Assert.Equal(0u, node.JointCount);
			AnimatedMesh other = Manager.GetMesh(Media.Get("faerie.md2"));
			node.Mesh = other;
			Assert.Equal(other.pointer, node.Mesh.pointer);
		}

		[Fact]
		public void FpsCamerasHoldTheirView() {
			// The first argument is the node ID, checked next.
			CameraSceneNode camera = Manager.AddCameraSceneNodeFPS(3, 50, 1, 2, true, true, false);
			Assert.Equal(3, camera.ID);
			camera.Target = new Vector3D(10, 20, 30);
			AssertVector(10, 20, 30, camera.Target);
			camera.Up = new Vector3D(0, 0, 1);
			AssertVector(0, 0, 1, camera.Up);
			camera.FOV = 1.2f;
			camera.NearValue = 2;
			camera.FarValue = 5000;
			camera.AspectRatio = 2;
			Assert.Equal(new[] { 1.2f, 2, 5000, 2 }, new[] { camera.FOV, camera.NearValue, camera.FarValue, camera.AspectRatio });
			camera.IsBoundTargetAndRotation = true;
			Assert.True(camera.IsBoundTargetAndRotation);
			camera.IsBoundTargetAndRotation = false;
			Assert.False(camera.IsBoundTargetAndRotation);
			Assert.False(camera.IsOrthogonal);
			Assert.True(camera.IsInputRecieverEnabled);
		}

		[Fact]
		public void AnimatorsMoveNodes() {
			var node = Manager.AddCubeSceneNode();
			uint start = device.Timer.GetTime();
			// Flies from the origin to (100,0,0) over 1000 ms. At start + 500 the node is about
			// halfway, and the range 40–60 allows for the animator starting slightly after start
			// was read.
			SceneNodeAnimator straight = Manager.CreateFlyStraightAnimator(new Vector3D(0, 0, 0), new Vector3D(100, 0, 0), 1000);
			Assert.Equal(NodeAnimatorTypes.FlyStraight, straight.Type);
			straight.AnimateNode(node, start + 500);
			Assert.InRange(node.Position.X, 40, 60);
			Assert.False(straight.HasFinished());
			// A time past the end clamps the node to the end point and marks the animator
			// finished.
			straight.AnimateNode(node, start + 1500);
			AssertVector(100, 0, 0, node.Position);
			Assert.True(straight.HasFinished());
			// With looping on, time 1500 wraps to about 500 into the second pass, so the node is
			// near 50 again and the animator never finishes.
			SceneNodeAnimator looping = Manager.CreateFlyStraightAnimator(new Vector3D(0, 0, 0), new Vector3D(100, 0, 0), 1000, true);
			looping.AnimateNode(node, start + 1500);
			Assert.False(looping.HasFinished());
			Assert.InRange(node.Position.X, 40, 60);

			SceneNodeAnimator circle = Manager.CreateFlyCircleAnimator(new Vector3D(0, 10, 0), 20);
			Assert.Equal(NodeAnimatorTypes.FlyCircle, circle.Type);
			circle.AnimateNode(node, start);
			// The circle animator keeps the node at radius 20 from the centre (0,10,0), checked to
			// two decimals.
			Assert.Equal(20, Distance(node.Position, new Vector3D(0, 10, 0)), 2);
			Assert.False(circle.IsEventReceiverEnabled());
			SceneNodeAnimator clone = straight.CreateClone(node, Manager);
			Assert.NotEqual(straight.pointer, clone.pointer);
			Assert.Equal(NodeAnimatorTypes.FlyStraight, clone.Type);

			node.Position = new Vector3D(0, 0, 0);
			node.AddAnimator(circle);
			// DrawAll runs attached animators; Sleep plus Run advances the engine timer, so the
			// second DrawAll sees a later time while the radius stays 20.
			Manager.DrawAll();
			device.Sleep(20);
			device.Run();
			Manager.DrawAll();
			Assert.Equal(20, Distance(node.Position, new Vector3D(0, 10, 0)), 2);
			node.RemoveAnimator(circle);
			node.AddAnimator(straight);
			// RemoveAnimators detaches every animator, so after the reset DrawAll leaves the node
			// at the origin.
			node.RemoveAnimators();
			node.Position = new Vector3D(0, 0, 0);
			Manager.DrawAll();
			AssertVector(0, 0, 0, node.Position);
		}

		static float Distance(Vector3D a, Vector3D b) {
			// Euclidean distance computed in double and narrowed to float.
			return (float)System.Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z));
		}
	}
}
