/*
 * Wraps a native IL2CPP `UnityEvent<bool>` class so managed code can create new instances or hold
 * existing ones. The static constructor resolves the class and constructor handles that the
 * instance constructor later invokes.
 */
using Il2CppInterop.Common.Attributes;
using Il2CppInterop.Runtime;
using System;

namespace Opsive.UltimateCharacterController.Events
{
	[Serializable]
	public class UnityBoolEvent : UnityEngine.Events.UnityEvent<bool>
	{
		/// <summary>
		/// Allocates the native object first through the pointer constructor, then runs the native
		/// constructor on it and rethrows any native exception.
		/// </summary>
		[CallerCount(0)]
		[CachedScanResults(RefRangeStart = 0, RefRangeEnd = 0, XrefRangeStart = 649415, XrefRangeEnd = 649417, MetadataInitTokenRva = 0, MetadataInitFlagRva = 0)]
		public unsafe UnityBoolEvent() : this(IL2CPP.il2cpp_object_new(Il2CppClassPointerStore<UnityBoolEvent>.NativeClassPtr))
		{
			IntPtr exception;
			IL2CPP.il2cpp_runtime_invoke(UnityBoolEvent.NativeMethodInfoPtr__ctor_Public_Void_0, IL2CPP.Il2CppObjectBaseToPtrNotNull(this), null, out exception);
			Il2CppException.RaiseExceptionIfNecessary(exception);
		}
		static UnityBoolEvent()
		{
			Il2CppClassPointerStore<UnityBoolEvent>.NativeClassPtr = IL2CPP.GetIl2CppClass("Opsive.UltimateCharacterController.dll", "Opsive.UltimateCharacterController.Events", "UnityBoolEvent");
			IL2CPP.il2cpp_runtime_class_init(Il2CppClassPointerStore<UnityBoolEvent>.NativeClassPtr);
			// Looks up the native parameterless constructor by metadata token. The public
			// constructor depends on this handle being set.
			UnityBoolEvent.NativeMethodInfoPtr__ctor_Public_Void_0 = IL2CPP.GetIl2CppMethodByToken(Il2CppClassPointerStore<UnityBoolEvent>.NativeClassPtr, 100666607);
		}
		/// <summary>
		/// Wraps an existing native object without running its constructor.
		/// </summary>
		public UnityBoolEvent(IntPtr pointer) : base(pointer)
		{
		}
		private static readonly IntPtr NativeMethodInfoPtr__ctor_Public_Void_0;
	}
}
