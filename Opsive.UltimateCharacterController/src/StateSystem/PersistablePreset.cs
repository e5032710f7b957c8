/*
 * Exposes a managed proxy for a native IL2CPP PersistablePreset through Il2CppInterop, forwarding
 * every member to the native runtime. The static constructor resolves the native class, its m_Data
 * field and its method handles once, and every later call depends on those handles. The Data
 * property and CreatePreset invoke native methods through il2cpp_runtime_invoke and rethrow any
 * native exception. The m_Data property skips those methods and reads or writes the field's memory
 * directly at its runtime offset.
 */
using System;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.Attributes;
using Il2CppInterop.Runtime.InteropTypes;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using Il2CppInterop.Runtime.Runtime;
using Opsive.Shared.Inventory;
using Opsive.Shared.Utility;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Serialization;

namespace Opsive.UltimateCharacterController.StateSystem
{
    /// <summary>
    /// Each instance wraps a pointer to a native object, which the base Preset proxy holds.
    /// </summary>
    public class PersistablePreset : Preset
    {
        private static readonly IntPtr NativeFieldInfoPtr_m_Data;
        private static readonly IntPtr NativeMethodInfoPtr_get_Data_Public_get_Serialization_0;
        private static readonly IntPtr NativeMethodInfoPtr_set_Data_Public_set_Void_Serialization_0;
        private static readonly IntPtr NativeMethodInfoPtr_CreatePreset_Public_Static_PersistablePreset_Object_0;
        private static readonly IntPtr NativeMethodInfoPtr_CreatePreset_Public_Static_PersistablePreset_Object_MemberVisibility_0;
        private static readonly IntPtr NativeMethodInfoPtr_Initialize_Public_Virtual_Void_Object_MemberVisibility_0;
        private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;

        /// <summary>
        /// Goes through the native getter and setter methods, so any logic they contain runs,
        /// unlike the raw m_Data accessor below.
        /// </summary>
        public unsafe global::Opsive.Shared.Utility.Serialization Data
        {
            get
            {
                // The result is discarded, and the same conversion is repeated below as the
                // instance argument of the invoke.
                IL2CPP.Il2CppObjectBaseToPtrNotNull((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)this);
                IntPtr val = default(IntPtr);
                // The getter takes no parameters, so a null argument array is passed.
                IntPtr* ptr = null;
                IntPtr val2 = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_get_Data_Public_get_Serialization_0, IL2CPP.Il2CppObjectBaseToPtrNotNull((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)this), (void**)ptr, out val);
                // If the native call reported an exception in val, it is raised here as a managed
                // exception before the return value is used.
                Il2CppException.RaiseExceptionIfNecessary(val);
                IntPtr intPtr = val2;
                // A zero pointer maps to null. Any other pointer is turned by Il2CppObjectPool
                // into a managed Serialization wrapper.
                return (intPtr != IntPtr.Zero) ? Il2CppObjectPool.Get<global::Opsive.Shared.Utility.Serialization>(intPtr) : (global::Opsive.Shared.Utility.Serialization)null;
            }
            set
            {
                IL2CPP.Il2CppObjectBaseToPtrNotNull((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)this);
                IntPtr val = default(IntPtr);
                // The setter takes one argument, so a one-slot stack array holds the native
                // pointer of value.
                IntPtr* ptr = stackalloc IntPtr[1];
                *ptr = IL2CPP.Il2CppObjectBaseToPtr((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)value);
                IntPtr val2 = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_set_Data_Public_set_Void_Serialization_0, IL2CPP.Il2CppObjectBaseToPtrNotNull((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)this), (void**)ptr, out val);
                Il2CppException.RaiseExceptionIfNecessary(val);
            }
        }

        /// <summary>
        /// The method is static, so IntPtr.Zero is passed as the instance. The result pointer is
        /// mapped to a wrapper or to null, the same way as in the Data getter.
        /// </summary>
        public unsafe static PersistablePreset CreatePreset(Il2CppSystem.Object obj)
        {
            IntPtr val = default(IntPtr);
            IntPtr* ptr = stackalloc IntPtr[1];
            *ptr = IL2CPP.Il2CppObjectBaseToPtr((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)obj);
            IntPtr val2 = IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr_CreatePreset_Public_Static_PersistablePreset_Object_0, IntPtr.Zero, (void**)ptr, out val);
            Il2CppException.RaiseExceptionIfNecessary(val);
            IntPtr intPtr = val2;
            return (intPtr != IntPtr.Zero) ? Il2CppObjectPool.Get<global::Opsive.UltimateCharacterController.StateSystem.PersistablePreset>(intPtr) : (global::Opsive.UltimateCharacterController.StateSystem.PersistablePreset)null;
        }

        /// <summary>
        /// The native class pointer must be resolved and the class initialized before the field and
        /// method lookups, because each lookup is made against that pointer.
        /// </summary>
        static PersistablePreset()
        {
            Il2CppClassPointerStore<PersistablePreset>.NativeClassPtr = IL2CPP.GetIl2CppClass("Opsive.UltimateCharacterController.dll", "Opsive.UltimateCharacterController.StateSystem", "PersistablePreset");
            IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<PersistablePreset>.NativeClassPtr);
            NativeFieldInfoPtr_m_Data = IL2CPP.GetIl2CppField(Il2CppClassPointerStore<PersistablePreset>.NativeClassPtr, "m_Data");
            // Methods are found by metadata token rather than by name, so each handle is tied to
            // this exact native build.
            NativeMethodInfoPtr_get_Data_Public_get_Serialization_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<PersistablePreset>.NativeClassPtr, 100664177);
            NativeMethodInfoPtr_set_Data_Public_set_Void_Serialization_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<PersistablePreset>.NativeClassPtr, 100664178);
            NativeMethodInfoPtr_CreatePreset_Public_Static_PersistablePreset_Object_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<PersistablePreset>.NativeClassPtr, 100664179);
            NativeMethodInfoPtr_CreatePreset_Public_Static_PersistablePreset_Object_MemberVisibility_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<PersistablePreset>.NativeClassPtr, 100664180);
            NativeMethodInfoPtr_Initialize_Public_Virtual_Void_Object_MemberVisibility_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<PersistablePreset>.NativeClassPtr, 100664181);
            NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<PersistablePreset>.NativeClassPtr, 100664182);
        }

        /// <summary>
        /// Allocates a fresh native object, hands its pointer to the pointer constructor, and then
        /// runs the native parameterless constructor on it. Allocation alone does not run the
        /// native constructor.
        /// </summary>
        public unsafe PersistablePreset()
            : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<PersistablePreset>.NativeClassPtr))
        {
            IntPtr val = default(IntPtr);
            IntPtr* ptr = null;
            IL2CPP.il2cpp_runtime_invoke(NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)this), (void**)ptr, out val);
            Il2CppException.RaiseExceptionIfNecessary(val);
        }

        /// <summary>
        /// Wraps an existing native object without allocating or constructing anything, for
        /// pointers returned by native calls.
        /// </summary>
        public PersistablePreset(IntPtr pointer)
            : base(pointer)
        {
        }

        public unsafe global::Opsive.Shared.Utility.Serialization m_Data
        {
            get
            {
                // The field address is the object's base pointer plus the offset the runtime
                // reports for m_Data, and the stored reference is read straight from that address.
                nint num = (nint)(IL2CPP.Il2CppObjectBaseToPtrNotNull((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)this) + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_m_Data));
                IntPtr intPtr = *(IntPtr*)(void*)num;
                return (intPtr != IntPtr.Zero) ? Il2CppObjectPool.Get<global::Opsive.Shared.Utility.Serialization>(intPtr) : (global::Opsive.Shared.Utility.Serialization)null;
            }
            set
            {
                IntPtr intPtr = IL2CPP.Il2CppObjectBaseToPtrNotNull((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)this);
                // The write goes through the GC write barrier so the garbage collector records the
                // new reference. A plain memory store would skip that.
                IL2CPP.il2cpp_gc_wbarrier_set_field(intPtr, (nint)((byte*)(void*)intPtr + (int)IL2CPP.il2cpp_field_get_offset(NativeFieldInfoPtr_m_Data)), IL2CPP.Il2CppObjectBaseToPtr((Il2CppInterop.Runtime.InteropTypes.Il2CppObjectBase)(object)value));
            }
        }
    }
}
