using System;
using System.Runtime.InteropServices;

using Irrlicht.Net.IO;

namespace Irrlicht.Net.Scene {
	/// <summary>
	/// <para>A scene node animator.</para>
	/// <para>Animators can animate scene nodes, for example
	/// fly a line or circle, rotate and scale them,
	/// make them fly around and let them collide with the world.</para>
	/// </summary>
	public class SceneNodeAnimator : Irrlicht.Net.IO.AttributeExchangingObject {
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern void SceneAnimator_AnimateNode(IntPtr scnAnim, IntPtr node, uint timeMs);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern IntPtr SceneAnimator_CreateClone(IntPtr scnAnim, IntPtr node, IntPtr newManager);
		/// <summary>
		/// Retrieves the type of this animator.
		/// </summary>
		/// <returns>The Type of this animator</returns>
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern NodeAnimatorTypes SceneAnimator_GetType(IntPtr scnAnim);
		/// <summary>
		/// Returns false if the node has to be animated again in next frame.
		/// </summary>
		/// <returns>True if node can be removed. (CanBeRemove)</returns>
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern bool SceneAnimator_HasFinished(IntPtr scnAnim);
		[DllImport("IrrlichtW.dll", CallingConvention=CallingConvention.Cdecl)]
		internal static extern bool SceneAnimator_IsEventReceiverEnabled(IntPtr scnAnim);

		/// <summary>
		/// Takes ownership of no new reference; it only stores the native animator pointer passed
		/// in.
		/// </summary>
		public SceneNodeAnimator(IntPtr pointer) {
			this.pointer = pointer;
		}

		/// <summary>
		/// The node must be non-null because its native pointer is passed through directly.
		/// </summary>
		public virtual void AnimateNode(SceneNode node, uint timeMs) {
			SceneAnimator_AnimateNode(pointer, node.pointer, timeMs);
		}

		/// <summary>
		/// Returns a new wrapper around the native clone's pointer; node and newManager must both
		/// be non-null for their pointers to be read.
		/// </summary>
		public virtual SceneNodeAnimator CreateClone(SceneNode node, SceneManager newManager) {
			return new SceneNodeAnimator(SceneAnimator_CreateClone(pointer, node.pointer, newManager.pointer));
		}

		/// <summary>
		/// Queried from native code on every access, not stored in the wrapper.
		/// </summary>
		public NodeAnimatorTypes Type { get { return SceneAnimator_GetType(pointer); } }

		/// <summary>
		/// True means the node no longer needs animating in later frames.
		/// </summary>
		public virtual bool HasFinished() {
			return SceneAnimator_HasFinished(pointer);
		}

		public virtual bool IsEventReceiverEnabled() {
			return SceneAnimator_IsEventReceiverEnabled(pointer);
		}
	}
}
