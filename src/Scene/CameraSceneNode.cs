/*
 * Exposes a native camera scene node's settings as properties, and each getter and setter makes
 * one native call with the node's handle. The constructor passes the handle to the SceneNode base,
 * which holds it. Scalar values such as aspect ratio, clipping distances and field of view pass
 * straight through. Vectors are read by letting the native side write three floats into locals,
 * and they are written as three separate floats.
 */
using System;
using System.Runtime.InteropServices;

namespace Irrlicht.Net.Scene {
	public class CameraSceneNode : Irrlicht.Net.Scene.SceneNode {
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern void CameraSN_BindTargetAndRotation(IntPtr camera, bool bound);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern float CameraSN_GetAspectRatio(IntPtr camera);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern float CameraSN_GetFarValue(IntPtr camera);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern float CameraSN_GetFOV(IntPtr camera);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern float CameraSN_GetNearValue(IntPtr camera);
		/// <summary>
		/// Fills x, y and z through ref arguments; the Target getter ignores the float return
		/// value.
		/// </summary>
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern float CameraSN_GetTarget(IntPtr camera, ref float x, ref float y, ref float z);
		/// <summary>
		/// Uses the same ref pattern as the target query, but returns nothing.
		/// </summary>
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern void CameraSN_GetUpVector(IntPtr camera, ref float x, ref float y, ref float z);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern bool CameraSN_GetTargetAndRotationBinding(IntPtr camera);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern bool CameraSN_IsInputRecieverEnabled(IntPtr camera);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern bool CameraSN_IsOrthogonal(IntPtr camera);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern void CameraSN_SetAspectRatio(IntPtr camera, float aspect);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern void CameraSN_SetFarValue(IntPtr camera, float far);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern void CameraSN_SetFOV(IntPtr camera, float fov);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern void CameraSN_SetInputRecieverEnabled(IntPtr camera, bool enabled);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern void CameraSN_SetNearValue(IntPtr camera, float near);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern void CameraSN_SetTarget(IntPtr camera, float x, float y, float z);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern void CameraSN_SetUpVector(IntPtr camera, float x, float y, float z);

		/// <summary>
		/// The handle is only handed to the base; nothing here checks it for zero.
		/// </summary>
		public CameraSceneNode(IntPtr pointer) : base(pointer) { } 

		/// <summary>
		/// Reads through the binding query and writes through the bind call.
		/// </summary>
		public bool IsBoundTargetAndRotation { get { return CameraSN_GetTargetAndRotationBinding(pointer); } set { CameraSN_BindTargetAndRotation(pointer, value); } }
		/// <summary>
		/// Read-only property; input-receiver and orthogonal state are exposed here through getters
		/// only.
		/// </summary>
		public bool IsInputRecieverEnabled { get { return CameraSN_IsInputRecieverEnabled(pointer); } }
		public bool IsOrthogonal { get { return CameraSN_IsOrthogonal(pointer); } }
		public float AspectRatio { get { return CameraSN_GetAspectRatio(pointer); } set { CameraSN_SetAspectRatio(pointer, value); } }
		public float FarValue { get { return CameraSN_GetFarValue(pointer); } set { CameraSN_SetFarValue(pointer, value); } }
		public float FOV { get { return CameraSN_GetFOV(pointer); } set { CameraSN_SetFOV(pointer, value); } }
		public float NearValue { get { return CameraSN_GetNearValue(pointer); } set { CameraSN_SetNearValue(pointer, value); } }
		public Core.Vector3D Target { 
			get { 
				// The locals start at zero so they are definitely assigned before being passed by
				// ref, and the new vector is built from whatever the native call wrote.
				float x = 0, y = 0, z = 0;
				CameraSN_GetTarget(pointer, ref x, ref y, ref z);
				return new Core.Vector3D(x, y, z);
			} 
			set { 
				// Reads the vector's internal x, y and z fields directly, which needs
				// same-assembly access.
				CameraSN_SetTarget(pointer, value.x, value.y, value.z);
			}
		}
		public Core.Vector3D Up { 
			get { 
				// Follows the same pattern as Target: zeroed locals filled by the native up-vector
				// query.
				float x = 0, y = 0, z = 0;
				CameraSN_GetUpVector(pointer, ref x, ref y, ref z);
				return new Core.Vector3D(x, y, z);
			} 
			set { 
				CameraSN_SetUpVector(pointer, value.x, value.y, value.z);
			}
		}
	}
}
