// Plays the engine's part (the domain reset at start, the GameObjects and colliders) and uses both
// parts as a game script would.
using System;
using System.Collections.Generic;
using Opsive.Shared.Utility;
using Opsive.UltimateCharacterController.Inventory;
using Opsive.UltimateCharacterController.Items.Actions.Modules;
using UnityEngine;

GlobalDictionary.DomainReset();

Console.WriteLine($"GlobalDictionary.TrySet(\"Ammo\", 7): {GlobalDictionary.TrySet("Ammo", 7)}");
// Same type and ID 7 as above, so this prints False and "Ammo" stays.
Console.WriteLine($"GlobalDictionary.TrySet(\"Health\", 7): {GlobalDictionary.TrySet("Health", 7)}");
// Stored without an ID; Get<int>() below, also without one, reads 100 back.
GlobalDictionary.Set(100);
Console.WriteLine($"GlobalDictionary.Get<string>(7): {GlobalDictionary.Get<string>(7)}");
Console.WriteLine($"GlobalDictionary.Get<int>(): {GlobalDictionary.Get<int>()}");
// Lookups match type and ID together and only a string sits under 7, so this prints False.
Console.WriteLine($"GlobalDictionary.TryGet<float>(7): {GlobalDictionary.TryGet<float>(7, out _)}");
Console.WriteLine($"GlobalDictionary.Remove<string>(7): {GlobalDictionary.Remove<string>(7)}");

// The third Add grows past capacity 2; Insert(1, 7) then shifts 3 and 9 right, giving 5, 7, 3, 9.
var array = new ResizableArray<int>(2);
array.Add(5);
array.Add(3);
array.Add(9);
array.Insert(1, 7);
Console.WriteLine($"ResizableArray: {array}");
// The end index is excluded, so the slice is 7 and 3, Count 2.
var slice = array.ToListSlice(1, 3);
Console.WriteLine($"ListSlice (1, 3): Count {slice.Count}, [{string.Join(", ", slice.ToArray())}]");

var box = new GameObject("Crate").AddComponent<BoxCollider>();
box.size = new Vector3(1f, 2f, 1f);
box.transform.localToWorldMatrix = new Matrix4x4 { m00 = 1f, m11 = 1f, m22 = 1f, m33 = 1f, m03 = 4f };
// The tests expect these settings to draw only when passed true: False, then True.
var gizmoSettings = new GizmoSettings(false, true);
Console.WriteLine($"GizmoSettings.SetGizmoSettingsLocal(false): {gizmoSettings.SetGizmoSettingsLocal(false, box.transform)}");
Console.WriteLine($"GizmoSettings.SetGizmoSettingsLocal(true): {gizmoSettings.SetGizmoSettingsLocal(true, box.transform)}");
// Copies the collider's transform matrix into Gizmos.matrix, so m03 prints 4.
GizmosUtility.DrawColliderGizmos(box);
Console.WriteLine($"GizmosUtility.DrawColliderGizmos: Gizmos.matrix.m03 {Gizmos.matrix.m03}");

var itemsToDrop = new List<ItemIdentifierAmount>();
IModuleGetItemsToDrop dropModule = new DropAmmoModule();
dropModule.GetItemsToDrop(itemsToDrop);
// Item 0 exists only because DropAmmoModule adds one entry, with amount 30.
Console.WriteLine($"IModuleGetItemsToDrop.GetItemsToDrop: {itemsToDrop.Count} item, amount {itemsToDrop[0].Amount}");

/// <summary>
/// A game's drop module: adds ammo to the items dropped on death.
/// </summary>
class DropAmmoModule : IModuleGetItemsToDrop
{
    public void GetItemsToDrop(List<ItemIdentifierAmount> itemsToDrop) { itemsToDrop.Add(new ItemIdentifierAmount(null, 30)); }
}
