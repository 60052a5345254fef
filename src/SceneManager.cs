using System;
using System.Runtime.InteropServices;
using Irrlicht.Net;
using Irrlicht.Net.Core;
using Irrlicht.Net.Video;
using Irrlicht.Net.Scene;

namespace Irrlicht.Net
{
    /// <summary>
    /// Wraps the native scene manager pointer; every Add overload forwards fixed defaults for the
    /// arguments it does not expose.
    /// </summary>
    public sealed class SceneManager : ReferenceCounted
    {
        #region External methods

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool Scene_DrawAll(IntPtr scmgr);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Scene_getMesh(IntPtr scmgr, [MarshalAs(UnmanagedType.AnsiBStr)]string path);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Scene_addAnimatedMeshSceneNode(IntPtr scmgr, IntPtr mesh, int id, float xPos, float yPos, float zPos, float xRot, float yRot, float zRot, float xScale, float yScale, float zScale);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Scene_addTerrainSceneNode(IntPtr scmgr, [MarshalAs(UnmanagedType.AnsiBStr)]string path, int id, float xPos, float yPos, float zPos, float xRot, float yRot, float zRot, float xScale, float yScale, float zScale, int maxLod);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Scene_addCameraSceneNodeFPS(IntPtr scmgr, int id, float rotateSpeed, float moveSpeed, bool noVerticalMovement, float jumpSpeed, bool invertMouse, bool makeActive);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr Scene_addSkyDomeSceneNode(IntPtr scmgr, IntPtr tex, uint hRes, uint vRes, float texturePercentage, float spherePercentage, float radius, int id);

        #endregion

        #region Methods

        /// <summary>
        /// Same pattern as the driver: the pointer is stored without checks.
        /// </summary>
        internal static SceneManager CreateSceneManager(IntPtr pointer)
        {
            SceneManager manager = new SceneManager();
            manager.pointer = pointer;
            return manager;
        }

        public void DrawAll()
        {
            // Call between BeginScene and EndScene so the nodes are drawn into the current frame.
            Scene_DrawAll(pointer);
        }

        /// <summary>
        /// Gets a mesh
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public AnimatedMesh GetMesh(string path)
        {
            // The returned pointer is wrapped without a check, so a failed load yields a wrapper
            // around whatever the native side returned.
            return AnimatedMesh.CreateAnimatedMesh(Scene_getMesh(pointer, path));
        }

        /// <summary>
        /// Adds an animatedmeshscenenode
        /// </summary>
        /// <param name="mesh"></param>
        /// <returns></returns>
        public AnimatedMeshSceneNode AddAnimatedMeshSceneNode(AnimatedMesh mesh)
        {
            // Defaults are id -1, position and rotation at the origin and scale 1,1,1 so the mesh
            // keeps its own size; a null mesh throws on mesh.pointer before any native call.
            return AnimatedMeshSceneNode.CreateAnimatedMeshSceneNode(Scene_addAnimatedMeshSceneNode(pointer, mesh.pointer, -1, 0, 0, 0, 0, 0, 0, 1, 1, 1));
        }

        /// <summary>
        /// Adds an animatedmeshscenenode
        /// </summary>
        /// <param name="mesh"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public AnimatedMeshSceneNode AddAnimatedMeshSceneNode(AnimatedMesh mesh, int id)
        {
            return AnimatedMeshSceneNode.CreateAnimatedMeshSceneNode(Scene_addAnimatedMeshSceneNode(pointer, mesh.pointer, id, 0, 0, 0, 0, 0, 0, 1, 1, 1));
        }

        /// <summary>
        /// Adds an animatedmeshscenenode
        /// </summary>
        /// <param name="mesh"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public AnimatedMeshSceneNode AddAnimatedMeshSceneNode(AnimatedMesh mesh, Vector3D pos)
        {
            // Only position varies; rotation stays 0 and scale stays 1 on every axis.
            return AnimatedMeshSceneNode.CreateAnimatedMeshSceneNode(Scene_addAnimatedMeshSceneNode(pointer, mesh.pointer, -1, pos.x, pos.y, pos.z, 0, 0, 0, 1, 1, 1));
        }

        /// <summary>
        /// Adds an animatedmeshscenenode
        /// </summary>
        /// <param name="mesh"></param>
        /// <param name="pos"></param>
        /// <param name="rot"></param>
        /// <returns></returns>
        public AnimatedMeshSceneNode AddAnimatedMeshSceneNode(AnimatedMesh mesh, Vector3D pos, Vector3D rot)
        {
            return AnimatedMeshSceneNode.CreateAnimatedMeshSceneNode(Scene_addAnimatedMeshSceneNode(pointer, mesh.pointer, -1, pos.x, pos.y, pos.z, rot.x, rot.y, rot.z, 1, 1, 1));
        }

        /// <summary>
        /// Adds an animatedmeshscenenode
        /// </summary>
        /// <param name="mesh"></param>
        /// <param name="pos"></param>
        /// <param name="rot"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        public AnimatedMeshSceneNode AddAnimatedMeshSceneNode(AnimatedMesh mesh, Vector3D pos, Vector3D rot, Vector3D scale)
        {
            // Scale multiplies per axis; a zero component would flatten the node on that axis.
            return AnimatedMeshSceneNode.CreateAnimatedMeshSceneNode(Scene_addAnimatedMeshSceneNode(pointer, mesh.pointer, -1, pos.x, pos.y, pos.z, rot.x, rot.y, rot.z, scale.x, scale.y, scale.z));
        }

        /// <summary>
        /// Adds an animatedmeshscenenode
        /// </summary>
        /// <param name="mesh"></param>
        /// <param name="pos"></param>
        /// <param name="rot"></param>
        /// <param name="scale"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public AnimatedMeshSceneNode AddAnimatedMeshSceneNode(AnimatedMesh mesh, Vector3D pos, Vector3D rot, Vector3D scale, int id)
        {
            return AnimatedMeshSceneNode.CreateAnimatedMeshSceneNode(Scene_addAnimatedMeshSceneNode(pointer, mesh.pointer, id, pos.x, pos.y, pos.z, rot.x, rot.y, rot.z, scale.x, scale.y, scale.z));
        }

        /// <summary>
        /// Adds a terrain
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public TerrainSceneNode AddTerrainSceneNode(string path)
        {
            // Default max LOD of 5, with id -1 and identity placement; the overloads below keep 5
            // only here.
            return TerrainSceneNode.CreateTerrainSceneNode(Scene_addTerrainSceneNode(pointer, path, -1, 0, 0, 0, 0, 0, 0, 1, 1, 1, 5));
        }

        /// <summary>
        /// Adds a terrain
        /// </summary>
        /// <param name="path"></param>
        /// <param name="maxLod"></param>
        /// <returns></returns>
        public TerrainSceneNode AddTerrainSceneNode(string path, int maxLod)
        {
            return TerrainSceneNode.CreateTerrainSceneNode(Scene_addTerrainSceneNode(pointer, path, -1, 0, 0, 0, 0, 0, 0, 1, 1, 1, maxLod));
        }

        /// <summary>
        /// Adds a terrain
        /// </summary>
        /// <param name="path"></param>
        /// <param name="maxLod"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public TerrainSceneNode AddTerrainSceneNode(string path, int maxLod, Vector3D pos)
        {
            // Rotation and scale stay at zero and one; only the five-argument overload sets them.
            return TerrainSceneNode.CreateTerrainSceneNode(Scene_addTerrainSceneNode(pointer, path, -1, pos.x, pos.y, pos.z, 0, 0, 0, 1, 1, 1, maxLod));
        }

        /// <summary>
        /// Adds a terrain
        /// </summary>
        /// <param name="path"></param>
        /// <param name="maxLod"></param>
        /// <param name="pos"></param>
        /// <param name="rot"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        public TerrainSceneNode AddTerrainSceneNode(string path, int maxLod, Vector3D pos, Vector3D rot, Vector3D scale)
        {
            // Argument order differs from the public signature: maxLod is passed last to match the
            // native function.
            return TerrainSceneNode.CreateTerrainSceneNode(Scene_addTerrainSceneNode(pointer, path, -1, pos.x, pos.y, pos.z, rot.x, rot.y, rot.z, scale.x, scale.y, scale.z, maxLod));
        }

        /// <summary>
        /// Adds a camera with default parameters
        /// </summary>
        /// <returns></returns>
        public IntPtr AddCameraSceneNodeFPS()
        {
            // Defaults are id -1, rotate speed 100, move speed 0.5, vertical movement allowed,
            // jump speed 0, mouse not inverted, and the camera made active.
            return Scene_addCameraSceneNodeFPS(pointer, -1, 100.0f, 0.5f, false, 0.0f, false, true);
        }

        /// <summary>
        /// Adds a camprea with custom id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public IntPtr AddCameraSceneNodeFPS(int id)
        {
            return Scene_addCameraSceneNodeFPS(pointer, id, 100.0f, 0.5f, false, 0.0f, false, true);
        }

        /// <summary>
        /// Adds a camera with custom rotationspeed, move speed and jump speed
        /// </summary>
        /// <param name="rotationSpeed"></param>
        /// <param name="moveSpeed"></param>
        /// <param name="jumpSpeed"></param>
        /// <returns></returns>
        public IntPtr AddCameraSceneNodeFPS(float rotationSpeed, float moveSpeed, float jumpSpeed)
        {
            // Returns a raw IntPtr rather than a wrapper, unlike the mesh and terrain methods; the
            // caller manages the node pointer.
            return Scene_addCameraSceneNodeFPS(pointer, -1, rotationSpeed, moveSpeed, false, jumpSpeed, false, true);
        }

        /// <summary>
        /// Adds a camera with custom id, rotationspeed, move speed and jump speed
        /// </summary>
        /// <param name="id"></param>
        /// <param name="rotationSpeed"></param>
        /// <param name="moveSpeed"></param>
        /// <param name="jumpSpeed"></param>
        /// <returns></returns>
        public IntPtr AddCameraSceneNodeFPS(int id, float rotationSpeed, float moveSpeed, float jumpSpeed)
        {
            return Scene_addCameraSceneNodeFPS(pointer, id, rotationSpeed, moveSpeed, false, jumpSpeed, false, true);
        }

        /// <summary>
        /// Adds a camera with custom id, rotationspeed, move speed, jump speed, noverticalmovement and invert mouse
        /// </summary>
        /// <param name="id"></param>
        /// <param name="rotationSpeed"></param>
        /// <param name="moveSpeed"></param>
        /// <param name="jumpSpeed"></param>
        /// <param name="noVerticalMovement"></param>
        /// <param name="invertMouse"></param>
        /// <returns></returns>
        public IntPtr AddCameraSceneNodeFPS(int id, float rotationSpeed, float moveSpeed, float jumpSpeed, bool noVerticalMovement, bool invertMouse)
        {
            // The public order puts jumpSpeed before noVerticalMovement, but the native call
            // expects noVerticalMovement first; keep this reordering if the signature changes.
            return Scene_addCameraSceneNodeFPS(pointer, id, rotationSpeed, moveSpeed, noVerticalMovement, jumpSpeed, invertMouse, true);
        }

        /// <summary>
        /// Adds a camera with custom id, rotationspeed, move speed, jump speed, noverticalmovement, invert mouse and make active
        /// </summary>
        /// <param name="id"></param>
        /// <param name="rotationSpeed"></param>
        /// <param name="moveSpeed"></param>
        /// <param name="jumpSpeed"></param>
        /// <param name="noVerticalMovement"></param>
        /// <param name="invertMouse"></param>
        /// <param name="makeActive"></param>
        /// <returns></returns>
        public IntPtr AddCameraSceneNodeFPS(int id, float rotationSpeed, float moveSpeed, float jumpSpeed, bool noVerticalMovement, bool invertMouse, bool makeActive)
        {
            // makeActive false adds the camera without switching the view to it.
            return Scene_addCameraSceneNodeFPS(pointer, id, rotationSpeed, moveSpeed, noVerticalMovement, jumpSpeed, invertMouse, makeActive);
        }

        /// <summary>
        /// Adds a skydome with default parameters (Skydomes are intended for outdoor scenes, so clouding patterns and details should be flowing into the distance.Perspective, a skydome's place is on the outside, not on the inside of a building)
        /// </summary>
        /// <param name="texture"></param>
        /// <returns></returns>
        public IntPtr AddSkyDomeSceneNode(Texture texture)
        {
            // Defaults are 16 horizontal and 8 vertical segments, 0.9 of the texture height used,
            // 2.0 of the sphere, radius 1000 and id -1; a null texture throws on texture.pointer.
            return Scene_addSkyDomeSceneNode(pointer, texture.pointer, 16, 8, 0.9f, 2.0f, 1000.0f, -1);
        }

        #endregion
    }
}
