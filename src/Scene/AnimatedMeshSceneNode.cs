/*
 * Wraps a native animated mesh scene node handle. Most properties forward directly to native
 * getters and setters. Animation is the exception: no native getter is imported, so a managed
 * field caches the last value set, starting at AnimationTypes.Count. The Mesh getter builds a new
 * AnimatedMesh wrapper on every read, and its setter passes the given wrapper's pointer.
 * SetFrameLoop forwards begin and end unchanged and returns the native success flag.
 */
using System;
using System.Runtime.InteropServices;
using Irrlicht.Net.Core;
using Irrlicht.Net.Scene;
using Irrlicht.Net.Video;
using Irrlicht.Net.Enums;

namespace Irrlicht.Net.Scene
{
	public sealed class AnimatedMeshSceneNode : SceneNode
	{
		[DllImport("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern void AniMesh_SetMD2Animation(IntPtr amsn, uint animation);

		[DllImport("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern float AniMesh_GetAnimationSpeed(IntPtr amsn);

		[DllImport("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern int AniMesh_GetEndFrame(IntPtr amsn);

		[DllImport("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern float AniMesh_GetFrameNr(IntPtr amsn);

		[DllImport("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern uint AniMesh_GetJointCount(IntPtr amsn);

		[DllImport("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr AniMesh_GetMesh(IntPtr amsn);

		[DllImport("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern int AniMesh_GetStartFrame(IntPtr amsn);

		[DllImport("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern bool AniMesh_SetFrameLoop(IntPtr amsn, int begin, int end);

		[DllImport("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern void AniMesh_SetAnimationSpeed(IntPtr amsn, float framesPerSecond);

		[DllImport("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern void AniMesh_SetCurrentFrame(IntPtr amsn, float frame);

		[DllImport("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern void AniMesh_SetMesh(IntPtr amsn, IntPtr mesh);

		[DllImport("IrrlichtW.dll",CallingConvention = CallingConvention.Cdecl)]
		internal static extern void AniMesh_SetTransitionTime(IntPtr amsn, float time);

		/// <summary>
		/// Changes only when the Animation setter runs, so animation changes made on the native
		/// node by other means are not reflected here.
		/// </summary>
		internal AnimationTypes animation = AnimationTypes.Count;

		public AnimatedMeshSceneNode(IntPtr pointer) : base(pointer) { }

		/// <summary>
		/// Does nothing beyond calling the public constructor with the handle.
		/// </summary>
		internal static AnimatedMeshSceneNode CreateAnimatedMeshSceneNode(IntPtr pointer) {
			return new AnimatedMeshSceneNode(pointer);
		}

		public AnimationTypes Animation {
			get { return animation; }
			set {
				// The native call comes first and the cache is updated after, with the enum
				// crossing as its uint value.
				AniMesh_SetMD2Animation(pointer,(uint)value);
				animation = value;
			}
		}

		public float AnimationSpeed {
			get { return AniMesh_GetAnimationSpeed(pointer); }
			set { AniMesh_SetAnimationSpeed(pointer,value); }
		}

		public float CurrentFrame {
			get { return AniMesh_GetFrameNr(pointer); }
			set { AniMesh_SetCurrentFrame(pointer,value); }
		}

		public AnimatedMesh Mesh {
			// Each read creates a distinct wrapper, so two reads are never the same object even
			// when they wrap the same native mesh.
			get { return AnimatedMesh.CreateAnimatedMesh(AniMesh_GetMesh(pointer)); }
			// A null value throws when its pointer is read, before any native call is made.
			set { AniMesh_SetMesh(pointer,value.pointer); }
		}

		public int EndFrame { 
			get { return AniMesh_GetEndFrame(pointer); }
		}

		public uint JointCount { 
			get { return AniMesh_GetJointCount(pointer); }
		}

		public int StartFrame {
			get { return AniMesh_GetStartFrame(pointer); }
		}

		/// <summary>
		/// This property is write-only because only a native setter is imported.
		/// </summary>
		public float TransitionTime {
			set { AniMesh_SetTransitionTime(pointer,value); }
		}

		public bool SetFrameLoop(int begin, int end) {
			return AniMesh_SetFrameLoop(pointer,begin,end);
		}
	}
}
