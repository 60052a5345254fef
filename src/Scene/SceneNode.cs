/*
 * Wraps a native scene node held by address and exposes it as a managed object. Each member
 * forwards the stored pointer, plus the pointer field of any object argument, to a Cdecl export of
 * IrrlichtW.dll, so the wrapper keeps no state beyond the address. Vector properties move three
 * floats across the boundary, by ref for reads and by value for writes. Members that return nodes,
 * materials or selectors build a new wrapper around whatever address the native side returns.
 */
using System;
using System.Runtime.InteropServices;
using Irrlicht.Net.Core;
using Irrlicht.Net.Video;
using Irrlicht.Net.Enums;

namespace Irrlicht.Net.Scene
{
    /// <summary>
    /// Inherits the pointer field and Dispose and Grab from ReferenceCounted through
    /// AttributeExchangingObject, which adds no members of its own.
    /// </summary>
    public class SceneNode : IO.AttributeExchangingObject
    {
        
        #region Native

        /// <summary>
        /// Every entry point in this region takes the node address first, and object arguments are
        /// passed by their own pointer field.
        /// </summary>
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_AddAnimator(IntPtr node, IntPtr animator);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_AddChild(IntPtr node, IntPtr child);

        /// <summary>
        /// The Clone overloads pass IntPtr.Zero for a parent or manager they do not supply.
        /// </summary>
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr SceneNode_Clone(IntPtr node, IntPtr newParent, IntPtr newManager);

        /// <summary>
        /// Results come back through the three ref floats. C# requires them to be definitely
        /// assigned first, which is why the getters start them at zero.
        /// </summary>
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_GetAbsolutePosition(IntPtr node, ref float x, ref float y, ref float z);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern uint SceneNode_GetAutomaticCulling(IntPtr node);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SceneNode_GetID(IntPtr node);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr SceneNode_GetMaterial(IntPtr node, uint num);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern uint SceneNode_GetMaterialCount(IntPtr node);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr SceneNode_GetName(IntPtr node);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr SceneNode_GetParent(IntPtr node);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_GetPosition(IntPtr node, ref float x, ref float y, ref float z);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_GetRotation(IntPtr node, ref float x, ref float y, ref float z);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_GetScale(IntPtr node, ref float x, ref float y, ref float z);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr SceneNode_GetSceneManager(IntPtr node);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern IntPtr SceneNode_GetTriangleSelector(IntPtr node);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern uint SceneNode_GetType(IntPtr node);

        /// <summary>
        /// Debug-data state crosses as a plain int, matching the int IsDebugDataVisible property.
        /// </summary>
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SceneNode_IsDebugDataVisible(IntPtr node);

        /// <summary>
        /// Without a MarshalAs attribute, these bool returns and parameters use default P/Invoke
        /// marshaling as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool SceneNode_IsDebugObject(IntPtr node);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool SceneNode_IsTrulyVisible(IntPtr node);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern bool SceneNode_IsVisible(IntPtr node);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_OnAnimate(IntPtr node, uint time);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_OnRegisterSceneNode(IntPtr node);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_Remove(IntPtr node);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_RemoveAll(IntPtr node);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_RemoveAnimator(IntPtr node, IntPtr animator);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_RemoveAnimators(IntPtr node);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_RemoveChild(IntPtr node, IntPtr child);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_Render(IntPtr node);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_SetAutomaticCulling(IntPtr node, uint culling);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_SetDebugDataVisible(IntPtr node, int state);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_SetID(IntPtr node, int id);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_SetIsDebugObject(IntPtr node, bool debugObject);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_SetMaterialFlag(IntPtr node, int flag, bool value);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_SetMaterialTexture(IntPtr node, int textureLayer, IntPtr texture);

        /// <summary>
        /// AnsiBStr sends the managed name as a length-prefixed ANSI BSTR for the call.
        /// </summary>
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_SetName(IntPtr node,[MarshalAs(UnmanagedType.AnsiBStr)] String name);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_SetParent(IntPtr node, IntPtr parent);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_SetPosition(IntPtr node, float x, float y, float z);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_SetRotation(IntPtr node, float x, float y, float z);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_SetScale(IntPtr node, float x, float y, float z);

        /// <summary>
        /// The entry point is looked up by this method name as spelled. Renaming it breaks the
        /// binding unless an EntryPoint is given.
        /// </summary>
        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_SetTrianlgeSelector(IntPtr node, IntPtr selector);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_SetVisible(IntPtr node, bool visible);

        [DllImport("IrrlichtW.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SceneNode_UpdateAbsolutePosition(IntPtr node);

        #endregion

        /// <summary>
        /// Chains through the parameterless base constructors, which leave pointer at IntPtr.Zero,
        /// then replaces it with the given address. No check is made for zero here.
        /// </summary>
        public SceneNode(IntPtr pointer)
        {
            this.pointer = pointer;
        }

        public void AddAnimator(SceneNodeAnimator animator)
        {
            // A null animator throws NullReferenceException when its pointer field is read, before
            // any native call.
            SceneNode_AddAnimator(pointer, animator.pointer);
        }

        public void AddChild(SceneNode child)
        {
            // Only the child's address is passed. The child wrapper itself is not stored in this
            // object.
            SceneNode_AddChild(pointer,child.pointer);
        }

        /// <summary>
        /// Passes IntPtr.Zero for both the parent and the manager. Each Clone overload returns a fresh
        /// wrapper around the address the native clone returns.
        /// </summary>
        public SceneNode Clone()
        {
            return new SceneNode(SceneNode_Clone(pointer, IntPtr.Zero, IntPtr.Zero));
        }

        /// <summary>
        /// A null newParent throws when its pointer is read. Use Clone() to send IntPtr.Zero as the
        /// parent.
        /// </summary>
        public SceneNode Clone(SceneNode newParent)
        {
            return new SceneNode(SceneNode_Clone(pointer, newParent.pointer, IntPtr.Zero));
        }

        /// <summary>
        /// A null newManager throws for the same reason. Use Clone() to send IntPtr.Zero as the
        /// manager.
        /// </summary>
        public SceneNode Clone(SceneManager newManager)
        {
            return new SceneNode(SceneNode_Clone(pointer, IntPtr.Zero, newManager.pointer));
        }
        /// <summary>
        /// Both arguments are dereferenced, so neither may be null.
        /// </summary>
        public SceneNode Clone(SceneNode newParent,SceneManager newManager)
        {
            return new SceneNode(SceneNode_Clone(pointer, newParent.pointer, newManager.pointer));
        }

        public Vector3D AbsolutePosition
        {
            get 
            {
                // The native call writes the coordinates into these locals. For example, reported
                // values 1, 2 and 3 become new Vector3D(1, 2, 3).
                float x = 0, y = 0, z = 0;
                SceneNode_GetAbsolutePosition(pointer, ref x, ref y, ref z);
                // A new Vector3D is built on every read, so changing the returned vector does not
                // move the node.
                return new Vector3D(x, y, z);
            }
        }

        public Vector3D Position
        {
            get 
            {
                // Uses the same zero-initialised ref-float pattern as AbsolutePosition.
                float x = 0, y = 0, z = 0;
                SceneNode_GetPosition(pointer, ref x, ref y, ref z);
                return new Vector3D(x, y, z);
            }
            
            set
            {
                // Sends the vector's x, y and z fields by value. The Vector3D passed in is not
                // kept.
                SceneNode_SetPosition(pointer, value.x, value.y, value.z);
            }
        }

        public Vector3D Rotation
        {
            get 
            {
                float x = 0, y = 0, z = 0;
                // Uses the same ref-float read as Position.
                SceneNode_GetRotation(pointer, ref x, ref y, ref z);
                return new Vector3D(x, y, z);
            }

            set
            {
                // A null value throws when its fields are read.
                SceneNode_SetRotation(pointer, value.x, value.y, value.z);
            }
        }

        public Vector3D Scale
        {
            get
            {
                float x = 0, y = 0, z = 0;
                // Uses the same ref-float read as Position.
                SceneNode_GetScale(pointer, ref x, ref y, ref z);
                return new Vector3D(x, y, z);
            }

            set
            {
                // Like the Position setter, sends three floats and keeps no reference to value.
                SceneNode_SetScale(pointer, value.x, value.y, value.z);
            }
        }

        public CullingType AutomaticCulling
        {
            // The native uint is cast straight to CullingType, so a number with no named member
            // still converts without error.
            get { return (CullingType)SceneNode_GetAutomaticCulling(pointer); }
            // Sends the enum's underlying numeric value.
            set { SceneNode_SetAutomaticCulling(pointer, (uint)value); }
        }

        public int ID
        {
            get { return SceneNode_GetID(pointer); }
            set { SceneNode_SetID(pointer, value); }
        }

        public Material GetMaterial(uint num)
        {
            // The index goes to the native call unchanged, and MaterialCount gives the count to
            // compare it against. Each call wraps the returned address in a new Material.
            return new Material(SceneNode_GetMaterial(pointer, num));
        }

        public uint MaterialCount
        {
            get { return SceneNode_GetMaterialCount(pointer); }
        }

        public string Name
        {
            get
            {
                // Marshal.PtrToStringAnsi returns null if the native call gives IntPtr.Zero.
                return Marshal.PtrToStringAnsi(SceneNode_GetName(pointer));
            }
            set
            {
                // The string is marshaled by the AnsiBStr attribute on the import.
                SceneNode_SetName(pointer, value);
            }
        }

        public SceneNode Parent
        {
            // Each read builds a new wrapper, so two reads give different objects for the same
            // address. A zero address is still wrapped.
            get { return new SceneNode(SceneNode_GetParent(pointer)); }
            // A null value throws before reaching native code. This setter has no way to send
            // IntPtr.Zero as the parent.
            set { SceneNode_SetParent(pointer, value.pointer); }
        }

        public void SetMaterialFlag(MaterialFlags flag,bool value)
        {
            // The flag is passed as the int value of its MaterialFlags member.
            SceneNode_SetMaterialFlag(pointer, (int)flag, value);     
        }

        public void SetMaterialTexture(int textureLayer,Texture texture)
        {
            // A null texture throws when its pointer field is read.
            SceneNode_SetMaterialTexture(pointer, textureLayer, texture.pointer);
        }

        public ReferenceCounted TriangleSelector
        {
            // Returned as the base ReferenceCounted type around the selector address. Disposing it
            // calls the native drop on that address.
            get { return new ReferenceCounted(SceneNode_GetTriangleSelector(pointer)); }
            // Accepts any ReferenceCounted and forwards only its pointer.
            set { SceneNode_SetTrianlgeSelector(pointer, value.pointer); }
        }

        public uint Type
        {
            // Returns the raw native type code without casting it to an enum.
            get { return SceneNode_GetType(pointer); }
        }

        public int IsDebugDataVisible
        {
            get { return SceneNode_IsDebugDataVisible(pointer); }
            // Sends the int state as given, with no range check here.
            set { SceneNode_SetDebugDataVisible(pointer, value); }
        }

        public bool IsDebugObject
        {
            get { return SceneNode_IsDebugObject(pointer); }
            set { SceneNode_SetIsDebugObject(pointer, value); }
        }

        public bool IsTrulyVisible
        {
            // Read-only, unlike IsVisible, which also has a setter.
            get { return SceneNode_IsTrulyVisible(pointer); }
        }

        public bool IsVisible
        {
            get { return SceneNode_IsVisible(pointer); }
            set { SceneNode_SetVisible(pointer, value); }
        }

        public void Remove()
        {
            // The wrapper still holds the same address after this call, because pointer is not
            // cleared.
            SceneNode_Remove(pointer);
        }

        public void RemoveAll()
        {
            // The managed side keeps no child list, so nothing here needs updating.
            SceneNode_RemoveAll(pointer);
        }

        public void RemoveAnimator(SceneNodeAnimator animator)
        {
            // A null animator throws when its pointer field is read.
            SceneNode_RemoveAnimator(pointer, animator.pointer);
        }

        public void RemoveAnimators()
        {
            // Takes no animator argument, so only the node address crosses.
            SceneNode_RemoveAnimators(pointer);
        }

        public void RemoveChild(SceneNode child)
        {
            // A null child throws before the native call.
            SceneNode_RemoveChild(pointer, child.pointer);
        }

        public void Render()
        {
            // Forwards the node address alone to the native render export.
            SceneNode_Render(pointer);
        }

        public void UpdateAbsolutePosition()
        {
            // Neither this call nor the Position setter caches anything on the managed side, so
            // AbsolutePosition always reads through to native code.
            SceneNode_UpdateAbsolutePosition(pointer);
        }
    }

}
