/*
 * Wraps a native scene manager handle behind overloaded methods, each of which makes one cdecl
 * call into IrrlichtW.dll. A manager comes from CreateSceneManager, which stores the handle in the
 * inherited pointer field, and every later call passes that field as the first native argument.
 * Public overloads fill omitted parameters with fixed defaults and flatten each Vector3D into
 * three floats, so a transform travels as position, rotation, scale in that order. The IntPtr that
 * the native side returns is wrapped in a managed node, mesh, driver or animator object.
 */
using System;
using System.Runtime.InteropServices;

using Irrlicht.Net.Core;
using Irrlicht.Net.Video;

namespace Irrlicht.Net.Scene
{
	/// <summary>
	/// Sealed, so subclasses cannot change its native handle or its set of calls. Add overloads
	/// without a parent argument pass IntPtr.Zero as the parent; those taking a SceneNode read
	/// parent.pointer, so a null parent, mesh or texture argument throws NullReferenceException in
	/// managed code before the native call runs. Shorter overloads fill the rest with fixed values:
	/// cube size 10, sphere radius 5 with polyCount 16, id -1, position and rotation zero and scale
	/// one, which leaves the node untransformed.
	/// </summary>
	public sealed class SceneManager : ReferenceCounted
	{
        /// <summary>
        /// DrawAll ignores the bool this returns and itself returns void.
        /// </summary>
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool Scene_DrawAll(IntPtr scmgr);
        /// <summary>
        /// The path is marshalled as an ANSI BSTR, so characters outside the current ANSI code page
        /// may not reach the native side unchanged, and the terrain path uses the same marshalling.
        /// GetMesh passes the returned handle to AnimatedMesh.CreateAnimatedMesh, which stores it
        /// without checking for zero.
        /// </summary>
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Scene_getMesh(IntPtr scmgr, [MarshalAs(UnmanagedType.AnsiBStr)]string path);

        /// <summary>
        /// Called again on every read of the VideoDriver property, because nothing in this class
        /// caches the returned handle.
        /// </summary>
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Scene_GetVideoDriver(IntPtr scmgr);

        #region Add Scene Nodes

        /// <summary>
        /// Takes nine transform floats in the order position x, y, z, then rotation x, y, z, then
        /// scale x, y, z, the same layout the sphere, cube and terrain entries use. Unlike cube and
        /// sphere it has no parent argument, so animated mesh nodes added through these overloads
        /// never get a parent from this class. Terrain overloads append maxLod after the scale
        /// floats and default it to 5.
        /// </summary>
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Scene_addAnimatedMeshSceneNode(IntPtr scmgr, IntPtr mesh, int id,
            float xPos, float yPos, float zPos, float xRot, float yRot, float zRot, float xScale, float yScale, float zScale);
        // SPHERESCENENODE
		[DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr Scene_addSphereSceneNode(IntPtr scmgr, float radius, int polyCount, IntPtr parent, int id, 
            float xPos, float yPos, float zPos, float xRot, float yRot, float zRot, float xScale, float yScale, float zScale);
        // CUBESCENENODE
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Scene_addCubeSceneNode(IntPtr scmgr, float size, IntPtr parent, int id,
            float xPos, float yPos, float zPos, float xRot, float yRot, float zRot, float xScale, float yScale, float zScale);
        // TERRAINSCENENODE
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Scene_addTerrainSceneNode(IntPtr scmgr, [MarshalAs(UnmanagedType.AnsiBStr)] string path, int id,
            float xPos, float yPos, float zPos, float xRot, float yRot, float zRot, float xScale, float yScale, float zScale, int maxLod);
        // CAMERASCENENODEFPS
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Scene_addCameraSceneNodeFPS(IntPtr scmgr, int id, float rotateSpeed, float moveSpeed, bool noVerticalMovement, float jumpSpeed, bool invertMouse, bool makeActive);

        // SKYDOMESCENENODE
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Scene_addSkyDomeSceneNode(IntPtr scmgr, IntPtr tex, uint hRes, uint vRes, float texturePercentage,
            float spherePercentage, float radius, int id);
     
        // OCTREESCENENODE
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Scene_AddOctree(IntPtr scmgr, IntPtr mesh, int id, int minimalPolysPerNode, bool alsoAddIfMeshPointerZero);
        /// <summary>
        /// Target for AddOctree overloads that take an AnimatedMesh, with a default of 512 minimal
        /// polygons per node. Overloads that take a Mesh go to Scene_AddOctree instead, with a
        /// default of 256.
        /// </summary>
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Scene_AddOctreeAnimated(IntPtr scmgr, IntPtr mesh, int id, int minimalPolysPerNode, bool alsoAddIfMeshPointerZero);

        // SCENENODEANIMATORS

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Scene_createFlyCircleAnimator(IntPtr scmgr, float xPos, float yPos, float zPos, float radius, float speed, float xDir, float yDir, float zDir,
            float startPosition, float radiusEllipsoid);
        /// <summary>
        /// timeForWay is an unsigned value passed through unchanged, and the shorter overloads
        /// default loop and pingpong to false. Fly-circle overloads default to a center at the
        /// origin, radius 100, speed 0.001, direction (0, 1, 0), startPosition 0 and
        /// radiusEllipsoid 0. Direction keeps (0, 1, 0) until an overload that takes a direction is
        /// used.
        /// </summary>
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Scene_createFlyStraightAnimator(IntPtr scmgr, float xStart, float yStart, float zStart, float xEnd, float yEnd, float zEnd,
            uint timeForWay, bool loop, bool pingpong);

        #endregion

        /// <summary>
        /// The only place in this class that assigns pointer. The handle is stored as given,
        /// including IntPtr.Zero, and every member forwards it unchanged, so it must stay valid for
        /// as long as the manager is used.
        /// </summary>
        internal static SceneManager CreateSceneManager(IntPtr pointer)
        { SceneManager manager = new SceneManager(); manager.pointer = pointer; return manager; }

        /// <summary>
        /// Each read makes a native call and passes the handle to VideoDriver.CreateVideoDriver.
        /// </summary>
        public Video.VideoDriver VideoDriver
        { get { return Video.VideoDriver.CreateVideoDriver(Scene_GetVideoDriver(pointer)); } }

        /// <summary>
        /// Draws all scene nodes by their type order
        /// </summary>
        public void DrawAll()
        { Scene_DrawAll(pointer); }

        /// <summary>
        /// Gets a mesh by filepath
        /// </summary>
        public AnimatedMesh GetMesh(string path)
        { return AnimatedMesh.CreateAnimatedMesh(Scene_getMesh(pointer, path)); }

        #region AddAnimatedMeshSceneNode

        /// <summary>
        /// Adds a mesh scene node
        /// </summary>
        public AnimatedMeshSceneNode AddAnimatedMeshSceneNode(AnimatedMesh mesh)
        { return new AnimatedMeshSceneNode(Scene_addAnimatedMeshSceneNode(pointer, mesh.pointer, -1, 0, 0, 0, 0, 0, 0, 1, 1, 1)); }

        /// <summary>
        /// Adds a mesh scene node
        /// </summary>
        public AnimatedMeshSceneNode AddAnimatedMeshSceneNode(AnimatedMesh mesh, int id)
        { return new AnimatedMeshSceneNode(Scene_addAnimatedMeshSceneNode(pointer, mesh.pointer, id, 0, 0, 0, 0, 0, 0, 1, 1, 1)); }

        /// <summary>
        /// Adds a mesh scene node
        /// </summary>
        public AnimatedMeshSceneNode AddAnimatedMeshSceneNode(AnimatedMesh mesh, Vector3D pos)
        { return new AnimatedMeshSceneNode(Scene_addAnimatedMeshSceneNode(pointer, mesh.pointer, -1, pos.x, pos.y, pos.z, 0, 0, 0, 1, 1, 1)); }

        /// <summary>
        /// Adds a mesh scene node
        /// </summary>
        public AnimatedMeshSceneNode AddAnimatedMeshSceneNode(AnimatedMesh mesh, Vector3D pos, Vector3D rot)
        { return new AnimatedMeshSceneNode(Scene_addAnimatedMeshSceneNode(pointer, mesh.pointer, -1, pos.x, pos.y, pos.z, rot.x, rot.y, rot.z, 1, 1, 1)); }

        /// <summary>
        /// Adds a mesh scene node
        /// </summary>
        public AnimatedMeshSceneNode AddAnimatedMeshSceneNode(AnimatedMesh mesh, Vector3D pos, Vector3D rot, Vector3D scale)
        { return new AnimatedMeshSceneNode(Scene_addAnimatedMeshSceneNode(pointer, mesh.pointer, -1, pos.x, pos.y, pos.z, rot.x, rot.y, rot.z, scale.x, scale.y, scale.z)); }

        /// <summary>
        /// Adds a mesh scene node
        /// </summary>
        public AnimatedMeshSceneNode AddAnimatedMeshSceneNode(AnimatedMesh mesh, Vector3D pos, Vector3D rot, Vector3D scale, int id)
        { return new AnimatedMeshSceneNode(Scene_addAnimatedMeshSceneNode(pointer, mesh.pointer, id, pos.x, pos.y, pos.z, rot.x, rot.y, rot.z, scale.x, scale.y, scale.z)); }


        #endregion

        #region AddCubeSceneNode

        /// <summary>
        /// Adds a cube mesh scene node
        /// </summary>
        public MeshSceneNode AddCubeSceneNode()
        { return new MeshSceneNode(Scene_addCubeSceneNode(pointer, 10f, IntPtr.Zero, -1, 0, 0, 0, 0, 0, 0, 1, 1, 1)); }

        /// <summary>
        /// Adds a cube mesh scene node
        /// </summary>
        public MeshSceneNode AddCubeSceneNode(float size)
        { return new MeshSceneNode(Scene_addCubeSceneNode(pointer, size, IntPtr.Zero, -1, 0, 0, 0, 0, 0, 0, 1, 1, 1)); }

        /// <summary>
        /// Adds a cube mesh scene node
        /// </summary>
        public MeshSceneNode AddCubeSceneNode(float size, SceneNode parent)
        { return new MeshSceneNode(Scene_addCubeSceneNode(pointer, size, parent.pointer, -1, 0, 0, 0, 0, 0, 0, 1, 1, 1)); }

        /// <summary>
        /// Adds a cube mesh scene node
        /// </summary>
        public MeshSceneNode AddCubeSceneNode(float size, SceneNode parent, int id)
        { return new MeshSceneNode(Scene_addCubeSceneNode(pointer, size, parent.pointer, id, 0, 0, 0, 0, 0, 0, 1, 1, 1)); }

        /// <summary>
        /// Adds a cube mesh scene node
        /// </summary>
        public MeshSceneNode AddCubeSceneNode(float size, SceneNode parent, int id, Vector3D pos)
        { return new MeshSceneNode(Scene_addCubeSceneNode(pointer, size, parent.pointer, id, pos.X, pos.Y, pos.Z, 0, 0, 0, 1, 1, 1)); }

        /// <summary>
        /// Adds a cube mesh scene node
        /// </summary>
        public MeshSceneNode AddCubeSceneNode(float size, SceneNode parent, int id, Vector3D pos, Vector3D rot)
        { return new MeshSceneNode(Scene_addCubeSceneNode(pointer, size, parent.pointer, id, pos.X, pos.Y, pos.Z, rot.X, rot.Y, rot.Z, 1f, 1f, 1f)); }

        /// <summary>
        /// Adds a cube mesh scene node
        /// </summary>
        public MeshSceneNode AddCubeSceneNode(float size, SceneNode parent, int id, Vector3D pos, Vector3D rot, Vector3D scale)
        { return new MeshSceneNode(Scene_addCubeSceneNode(pointer, size, parent.pointer, id, pos.X, pos.Y, pos.Z, rot.X, rot.Y, rot.Z, scale.X, scale.Y, scale.Z)); }

        #endregion

        #region AddSphereSceneNode

        /// <summary>
        /// Adds a sphere mesh scene node
        /// </summary>
        public MeshSceneNode AddSphereSceneNode()
        { return new MeshSceneNode(Scene_addSphereSceneNode(pointer, 5f, 16, IntPtr.Zero, -1, 0, 0, 0, 0, 0, 0, 1, 1, 1)); }

        /// <summary>
        /// Adds a sphere mesh scene node
        /// </summary>
        public MeshSceneNode AddSphereSceneNode(float radius)
        { return new MeshSceneNode(Scene_addSphereSceneNode(pointer, radius, 16, IntPtr.Zero, -1, 0, 0, 0, 0, 0, 0, 1, 1, 1)); }

        /// <summary>
        /// Adds a sphere mesh scene node
        /// </summary>
        public MeshSceneNode AddSphereSceneNode(float radius, int polyCount)
        { return new MeshSceneNode(Scene_addSphereSceneNode(pointer, radius, polyCount, IntPtr.Zero, -1, 0, 0, 0, 0, 0, 0, 1, 1, 1)); }

        /// <summary>
        /// Adds a sphere mesh scene node
        /// </summary>
        public MeshSceneNode AddSphereSceneNode(float radius, int polyCount, SceneNode parent)
      { return new MeshSceneNode(Scene_addSphereSceneNode(pointer, radius, polyCount, parent.pointer, -1, 0, 0, 0, 0, 0, 0, 1, 1, 1)); }

        /// <summary>
        /// Adds a sphere mesh scene node
        /// </summary>
        public MeshSceneNode AddSphereSceneNode(float radius, int polyCount, SceneNode parent, int id)
        { return new MeshSceneNode(Scene_addSphereSceneNode(pointer, radius, polyCount, parent.pointer, id, 0, 0, 0, 0, 0, 0, 1, 1, 1)); }

        /// <summary>
        /// Adds a sphere mesh scene node
        /// </summary>
        public MeshSceneNode AddSphereSceneNode(float radius, int polyCount, SceneNode parent, int id, Vector3D pos)
        { return new MeshSceneNode(Scene_addSphereSceneNode(pointer, radius, polyCount, parent.pointer, id, pos.X, pos.Y, pos.Z, 0, 0, 0, 1, 1, 1)); }

        /// <summary>
        /// Adds a sphere mesh scene node
        /// </summary>
        public MeshSceneNode AddSphereSceneNode(float radius, int polyCount, SceneNode parent, int id, Vector3D pos, Vector3D rot)
		{ return new MeshSceneNode(Scene_addSphereSceneNode(pointer, radius, polyCount, parent.pointer, id, pos.X, pos.Y, pos.Z, rot.X, rot.Y, rot.Z, 1, 1, 1)); }

        /// <summary>
        /// Adds a sphere mesh scene node
        /// </summary>
        public MeshSceneNode AddSphereSceneNode(float radius, int polyCount, SceneNode parent, int id, Vector3D pos, Vector3D rot, Vector3D scale)
        { return new MeshSceneNode(Scene_addSphereSceneNode(pointer, radius, polyCount, parent.pointer, id, pos.X, pos.Y, pos.Z, rot.X, rot.Y, rot.Z, scale.X, scale.Y, scale.Z)); }

        #endregion

        #region AddTerrainSceneNode

        /// <summary>
        /// Adds a terrain mesh scene node
        /// </summary>
        public TerrainSceneNode AddTerrainSceneNode(string path)
		{ return new TerrainSceneNode(Scene_addTerrainSceneNode(pointer, path, -1, 0, 0, 0, 0, 0, 0, 1, 1, 1, 5)); }

        /// <summary>
        /// Adds a terrain mesh scene node
        /// </summary>
        public TerrainSceneNode AddTerrainSceneNode(string path, int maxLod)
		{ return new TerrainSceneNode(Scene_addTerrainSceneNode(pointer, path, -1, 0, 0, 0, 0, 0, 0, 1, 1, 1, maxLod)); }

        /// <summary>
        /// Adds a terrain mesh scene node
        /// </summary>
        public TerrainSceneNode AddTerrainSceneNode(string path, int maxLod, Vector3D pos)
		{ return new TerrainSceneNode(Scene_addTerrainSceneNode(pointer, path, -1, pos.x, pos.y, pos.z, 0, 0, 0, 1, 1, 1, maxLod)); }

        /// <summary>
        /// Adds a terrain mesh scene node
        /// </summary>
        public TerrainSceneNode AddTerrainSceneNode(string path, int maxLod, Vector3D pos, Vector3D rot, Vector3D scale)
        { return new TerrainSceneNode(Scene_addTerrainSceneNode(pointer, path, -1, pos.x, pos.y, pos.z, rot.x, rot.y, rot.z, scale.x, scale.y, scale.z, maxLod)); }

        #endregion

        #region AddCameraSceneNodeFPS

        /// <summary>
        /// Defaults: id -1, rotateSpeed 100, moveSpeed 0.5, vertical movement allowed, jumpSpeed 0,
        /// mouse not inverted, and makeActive true.
        /// </summary>
        public CameraSceneNode AddCameraSceneNodeFPS()
		{ return new CameraSceneNode(Scene_addCameraSceneNodeFPS(pointer, -1, 100.0f, 0.5f, false, 0f, false, true)); }

        /// <summary>
        /// Uses the same defaults as the parameterless overload, but with the caller's id.
        /// </summary>
        public CameraSceneNode AddCameraSceneNodeFPS(int id)
		{ return new CameraSceneNode(Scene_addCameraSceneNodeFPS(pointer, id, 100f, 0.5f, false, 0f, false, true)); }

        /// <summary>
        /// The caller sets the three speeds. The id stays -1, vertical movement stays allowed, the
        /// mouse is not inverted and makeActive is true.
        /// </summary>
        public CameraSceneNode AddCameraSceneNodeFPS(float rotationSpeed, float moveSpeed, float jumpSpeed)
		{ return new CameraSceneNode(Scene_addCameraSceneNodeFPS(pointer, -1, rotationSpeed, moveSpeed, false, jumpSpeed, false, true)); }

        /// <summary>
        /// Same as the previous overload, with an explicit id instead of -1.
        /// </summary>
        public CameraSceneNode AddCameraSceneNodeFPS(int id, float rotationSpeed, float moveSpeed, float jumpSpeed)
		{ return new CameraSceneNode(Scene_addCameraSceneNodeFPS(pointer, id, rotationSpeed, moveSpeed, false, jumpSpeed, false, true)); }

        /// <summary>
        /// The public parameters put jumpSpeed before noVerticalMovement, but the native entry
        /// expects noVerticalMovement before jumpSpeed, and this call reorders them. Keep that
        /// mapping when editing any camera overload, because both are adjacent and a swap would not
        /// compile only where the types differ. makeActive stays true here.
        /// </summary>
        public CameraSceneNode AddCameraSceneNodeFPS(int id, float rotationSpeed, float moveSpeed, float jumpSpeed, bool noVerticalMovement, bool invertMouse)
		{ return new CameraSceneNode(Scene_addCameraSceneNodeFPS(pointer, id, rotationSpeed, moveSpeed, noVerticalMovement, jumpSpeed, invertMouse, true)); }

        /// <summary>
        /// The only camera overload where makeActive can be false; every native argument comes from
        /// the caller.
        /// </summary>
        public CameraSceneNode AddCameraSceneNodeFPS(int id, float rotationSpeed, float moveSpeed, float jumpSpeed, bool noVerticalMovement, bool invertMouse, bool makeActive)
        { return new CameraSceneNode(Scene_addCameraSceneNodeFPS(pointer, id, rotationSpeed, moveSpeed, noVerticalMovement, jumpSpeed, invertMouse,makeActive)); }

        #endregion

        #region AddSkyDomeSceneNode

        /// <summary>
        /// Only the texture varies; the other values are fixed at hRes 16, vRes 8,
        /// texturePercentage 0.9, spherePercentage 2.0, radius 1000 and id -1. The result is
        /// wrapped as a plain SceneNode rather than a more specific node type.
        /// </summary>
        public SceneNode AddSkyDomeSceneNode(Texture texture)
		{ return new SceneNode(Scene_addSkyDomeSceneNode(pointer, texture.pointer, 16, 8, 0.9f, 2.0f, 1000f, -1)); }

        #endregion

        #region AddOctree

		/// <summary>
		/// Defaults: id -1, 512 minimal polygons per node and alsoAddIfMeshPointerZero false.
		/// </summary>
		public MeshSceneNode AddOctree(AnimatedMesh mesh)
		{ return new MeshSceneNode(Scene_AddOctreeAnimated(pointer, mesh.pointer, -1, 512, false)); }

        /// <summary>
        /// Takes only the per-node polygon threshold from the caller; the id stays -1 and the flag
        /// stays false.
        /// </summary>
        public MeshSceneNode AddOctree(AnimatedMesh mesh, int minimalPolysPerNode)
		{ return new MeshSceneNode(Scene_AddOctreeAnimated(pointer, mesh.pointer, -1, minimalPolysPerNode, false)); }

        /// <summary>
        /// alsoAddIfMeshPointerZero only matters when the mesh object is non-null but holds a zero
        /// pointer. A null mesh throws on mesh.pointer before the native call.
        /// </summary>
        public MeshSceneNode AddOctree(AnimatedMesh mesh, int id, int minimalPolysPerNode, bool alsoAddIfMeshPointerZero) 
		{ return new MeshSceneNode(Scene_AddOctreeAnimated(pointer, mesh.pointer, id, minimalPolysPerNode, alsoAddIfMeshPointerZero)); }

        /// <summary>
        /// The overload is chosen at compile time. AnimatedMesh derives from Mesh, so an expression
        /// typed AnimatedMesh binds to the AnimatedMesh overloads (Scene_AddOctreeAnimated, default
        /// 512). The same object held in a Mesh variable binds here instead (Scene_AddOctree,
        /// default 256).
        /// </summary>
        public MeshSceneNode AddOctree(Mesh mesh)
        { return new MeshSceneNode(Scene_AddOctree(pointer, mesh.pointer, -1, 256, false)); }

		/// <summary>
		/// Same as the Mesh overload above, but with a threshold chosen by the caller; the id stays
		/// -1 and the flag stays false.
		/// </summary>
		public MeshSceneNode AddOctree(Mesh mesh, int minimalPolysPerNode)
		{ return new MeshSceneNode(Scene_AddOctree(pointer, mesh.pointer, -1, minimalPolysPerNode, false)); }

		/// <summary>
		/// Full Mesh form, which forwards id, threshold and flag unchanged to Scene_AddOctree.
		/// </summary>
		public MeshSceneNode AddOctree(Mesh mesh, int id, int minimalPolysPerNode, bool alsoAddIfMeshPointerZero)
		{ return new MeshSceneNode(Scene_AddOctree(pointer, mesh.pointer, id, minimalPolysPerNode, alsoAddIfMeshPointerZero)); }

		#endregion

		#region CreateFlyCircleAnimator

		/// <summary>
		/// Creates a fly circle scene node animator
		/// </summary>
		public SceneNodeAnimator CreateFlyCircleAnimator()
		{ return new SceneNodeAnimator(Scene_createFlyCircleAnimator(pointer, 0, 0, 0, 100f, 0.001f, 0, 1, 0, 0, 0)); }

		/// <summary>
		/// Creates a fly circle scene node animator
		/// </summary>
		public SceneNodeAnimator CreateFlyCircleAnimator(Vector3D center)
		{ return new SceneNodeAnimator(Scene_createFlyCircleAnimator(pointer, center.X, center.Y, center.Z, 100f, 0.001f, 0, 1, 0, 0, 0)); }

		/// <summary>
		/// Creates a fly circle scene node animator
		/// </summary>
		public SceneNodeAnimator CreateFlyCircleAnimator(Vector3D center, float radius)
		{ return new SceneNodeAnimator(Scene_createFlyCircleAnimator(pointer, center.X, center.Y, center.Z, radius, 0.001f, 0, 1, 0, 0, 0)); }

		/// <summary>
		/// Creates a fly circle scene node animator
		/// </summary>
		public SceneNodeAnimator CreateFlyCircleAnimator(Vector3D center, float radius, float speed)
		{ return new SceneNodeAnimator(Scene_createFlyCircleAnimator(pointer, center.X, center.Y, center.Z, radius, speed, 0, 1, 0, 0, 0)); }

		/// <summary>
		/// Creates a fly circle scene node animator
		/// </summary>
		public SceneNodeAnimator CreateFlyCircleAnimator(Vector3D center, float radius, float speed, Vector3D direction)
		{ return new SceneNodeAnimator(Scene_createFlyCircleAnimator(pointer, center.X, center.Y, center.Z, radius, speed, direction.X, direction.Y, direction.Z, 0, 0)); }

		/// <summary>
		/// Creates a fly circle scene node animator
		/// </summary>
		public SceneNodeAnimator CreateFlyCircleAnimator(Vector3D center, float radius, float speed, Vector3D direction, float startPosition)
		{ return new SceneNodeAnimator(Scene_createFlyCircleAnimator(pointer, center.X, center.Y, center.Z, radius, speed, direction.X, direction.Y, direction.Z, startPosition, 0)); }

		/// <summary>
		/// Creates a fly circle scene node animator
		/// </summary>
		public SceneNodeAnimator CreateFlyCircleAnimator(Vector3D center, float radius, float speed, Vector3D direction, float startPosition, float radiusEllipsoid)
		{ return new SceneNodeAnimator(Scene_createFlyCircleAnimator(pointer, center.X, center.Y, center.Z, radius, speed, direction.X, direction.Y, direction.Z, startPosition, radiusEllipsoid)); }

		#endregion

		#region CreateFlyStraightAnimator

		/// <summary>
		/// Creates a fly straight scene node animator
		/// </summary>
		public SceneNodeAnimator CreateFlyStraightAnimator(Vector3D startPoint, Vector3D endPoint, uint timeForWay)
		{ return new SceneNodeAnimator(Scene_createFlyStraightAnimator(pointer, startPoint.X, startPoint.Y, startPoint.Z, endPoint.X, endPoint.Y, endPoint.Z, timeForWay, false, false)); }

		/// <summary>
		/// Creates a fly straight scene node animator
		/// </summary>
		public SceneNodeAnimator CreateFlyStraightAnimator(Vector3D startPoint, Vector3D endPoint, uint timeForWay, bool loop)
		{ return new SceneNodeAnimator(Scene_createFlyStraightAnimator(pointer, startPoint.X, startPoint.Y, startPoint.Z, endPoint.X, endPoint.Y, endPoint.Z, timeForWay, loop, false)); }

		/// <summary>
		/// Creates a fly straight scene node animator
		/// </summary>
		public SceneNodeAnimator CreateFlyStraightAnimator(Vector3D startPoint, Vector3D endPoint, uint timeForWay, bool loop, bool pingpong)
		{ return new SceneNodeAnimator(Scene_createFlyStraightAnimator(pointer, startPoint.X, startPoint.Y, startPoint.Z, endPoint.X, endPoint.Y, endPoint.Z, timeForWay, loop, pingpong)); }

		#endregion
	}
}
