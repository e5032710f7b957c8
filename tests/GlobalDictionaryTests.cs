/*
 * Checks GlobalDictionary's static store keyed by type and ID, its DomainReset, and how its
 * component ties clearing to SceneManager.sceneUnloaded. Each test resets both first because they
 * outlive a single test.
 */
using Opsive.Shared.Utility;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's statics (Gizmos, SceneManager, the console) and GlobalDictionary are shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GlobalDictionaryTests
{
    public GlobalDictionaryTests()
    {
        GlobalDictionary.DomainReset();
        SceneManager.sceneUnloaded = null;
    }

    [Fact]
    public void StoresUnderTypeAndID()
    {
        Assert.True(GlobalDictionary.TrySet("first", 3));
        Assert.False(GlobalDictionary.TrySet("second", 3));
        Assert.Equal("first", GlobalDictionary.Get<string>(3));
        // The same ID under int is a separate key, so this succeeds.
        Assert.True(GlobalDictionary.TrySet(8, 3));

        GlobalDictionary.Set("second", 3);
        Assert.True(GlobalDictionary.TryGet(3, out string value));
        Assert.Equal("second", value);
        Assert.False(GlobalDictionary.TryGet(4, out value));
        // A float was never stored under ID 3, whatever other types sit there.
        Assert.False(GlobalDictionary.TryGet<float>(3, out _));

        Assert.Equal("second", GlobalDictionary.Remove<string>(3));
        // A second Remove finds nothing and yields null.
        Assert.Null(GlobalDictionary.Remove<string>(3));
        Assert.Null(GlobalDictionary.Get<string>(3));
        Assert.Equal(8, GlobalDictionary.Get<int>(3));
    }

    [Fact]
    public void DomainResetStartsAnEmptyDictionary()
    {
        GlobalDictionary.Set(5);
        GlobalDictionary.DomainReset();
        Assert.Equal(0, GlobalDictionary.Get<int>());
    }

    [Fact]
    public void SceneUnloadedDropsTheDictionaryOnlyAfterItsComponentIsDisabled()
    {
        var component = new GameObject("GlobalDictionary").AddComponent<GlobalDictionary>();
        GlobalDictionary.Set(5);
        SceneManager.sceneUnloaded?.Invoke(default);
        // While the component is enabled, an unload keeps the stored values.
        Assert.Equal(5, GlobalDictionary.Get<int>());

        component.enabled = false;
        Assert.Equal(5, GlobalDictionary.Get<int>());
        // There is no null check here: disabling must have subscribed a handler, or this throws.
        SceneManager.sceneUnloaded.Invoke(default);
        Assert.Equal(0, GlobalDictionary.Get<int>());
        // After clearing, the handler is expected to leave sceneUnloaded null.
        Assert.Null(SceneManager.sceneUnloaded);
    }
}
