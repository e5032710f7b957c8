/*
 * Checks GenericObjectPool, RandomID, MinMaxFloat.RandomValue, ReflectionUtility's field access
 * and copying, the Group and ReflectedType attributes, and UnityBoolEvent. Sample holds one
 * public, one serialized private and one plain private field, all set to the same value, so a copy
 * shows which kinds of field it reached.
 */
using System.Collections.Generic;
using System.Linq;
using Opsive.Shared.Events;
using Opsive.Shared.Utility;
using UnityEngine;
using Xunit;

public class UtilityTests
{
    private class Pooled { }

    private class Sample
    {
        public int Public;
        [SerializeField] private int m_Serialized;
        private int m_Hidden;

        public Sample(int value) { Public = value; m_Serialized = value; m_Hidden = value; }
    }

    private class OtherSample
    {
        public string Public = "kept";
    }

    private class Grouped
    {
        [Group("Stats"), ReflectedType(typeof(object))] public object m_Field;
    }

    [Fact]
    public void GenericObjectPoolReturnsPooledObjectsElseNewOnes()
    {
        var pooled = new Pooled();
        GenericObjectPool.Return(pooled);
        Assert.Same(pooled, GenericObjectPool.Get<Pooled>());
        // The pool is now empty, so a new instance is made.
        var created = GenericObjectPool.Get<Pooled>();
        Assert.NotNull(created);
        Assert.NotSame(pooled, created);
        // An array type gives an empty array rather than null.
        Assert.Empty(GenericObjectPool.Get<Pooled[]>());
    }

    [Fact]
    public void RandomIDGeneratesIDsThatAreNotEmpty()
    {
        var ids = Enumerable.Range(0, 20).Select(_ => RandomID.Generate()).ToList();
        // A loose check: twenty IDs must not all be the same.
        Assert.True(ids.Distinct().Count() > 1);
        Assert.True(RandomID.IsIDEmpty(RandomID.Empty));
        // Picks a generated ID that is not 0 to test against.
        Assert.False(RandomID.IsIDEmpty(ids.First(id => id != 0)));
    }

    [Fact]
    public void MinMaxFloatRandomValueStaysWithinItsBounds()
    {
        var range = new MinMaxFloat(2f, 5f);
        var values = Enumerable.Range(0, 200).Select(_ => range.RandomValue).ToList();
        Assert.All(values, value => Assert.InRange(value, 2f, 5f));
        // InRange includes both bounds; the values must also vary.
        Assert.True(values.Distinct().Count() > 1);
    }

    [Fact]
    public void NonPublicFieldsAreReadAndWritten()
    {
        var sample = new Sample(1);
        ReflectionUtility.SetNonPublicField(sample, "m_Hidden", 7);
        Assert.Equal(7, ReflectionUtility.GetNonPublicField(sample, "m_Hidden"));
    }

    [Fact]
    public void ObjectCopyCopiesMatchingFieldsAndOnlySerializedOnesWhenRequired()
    {
        var all = new Sample(0);
        ReflectionUtility.ObjectCopy(new Sample(3), all);
        Assert.Equal(new object[] { 3, 3, 3 }, Fields(all));

        var serialized = new Sample(0);
        // With true, only the public and [SerializeField] fields are copied, and m_Hidden stays 0.
        ReflectionUtility.ObjectCopy(new Sample(3), serialized, true);
        Assert.Equal(new object[] { 3, 3, 0 }, Fields(serialized));

        var other = new OtherSample();
        ReflectionUtility.ObjectCopy(new Sample(3), other);
        // A field of the same name but another type keeps its value.
        Assert.Equal("kept", other.Public);
    }

    private static object[] Fields(Sample sample)
    {
        // Two of the fields are private, so they are read through ReflectionUtility.
        return new[] { sample.Public, ReflectionUtility.GetNonPublicField(sample, "m_Serialized"), ReflectionUtility.GetNonPublicField(sample, "m_Hidden") };
    }

    [Fact]
    public void GroupAndReflectedTypeAttributesMarkFields()
    {
        var field = typeof(Grouped).GetField("m_Field");
        Assert.Equal("Stats", field.GetCustomAttributes(typeof(Group), false).Cast<Group>().Single().Name);
        Assert.Equal(typeof(object), field.GetCustomAttributes(typeof(ReflectedTypeAttribute), false).Cast<ReflectedTypeAttribute>().Single().ReturnType);
    }

    [Fact]
    public void UnityBoolEventPassesTheBoolToItsListener()
    {
        var received = new List<bool>();
        var boolEvent = new UnityBoolEvent();
        // received.Add serves as the listener, recording each value passed.
        boolEvent.AddListener(received.Add);
        boolEvent.Invoke(true);
        Assert.Equal(new[] { true }, received);
    }
}
