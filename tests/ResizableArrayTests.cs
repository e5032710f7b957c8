/*
 * Checks ResizableArray, which keeps Count items at the front of a backing array, exposed as
 * Array, that can be longer than Count. Assertions on Array check capacity and leftover slots,
 * while those on the array itself see only the first Count items.
 */
using System;
using System.Collections.Generic;
using Opsive.Shared.Utility;
using Xunit;

public class ResizableArrayTests
{
    /// <summary>
    /// Builds an array whose Count is the number of items given.
    /// </summary>
    private static ResizableArray<T> Of<T>(params T[] items) => new ResizableArray<T>(items, true, items.Length);

    [Fact]
    public void AddGrowsPastCapacityAndReturnsIndex()
    {
        var array = new ResizableArray<int>(1);
        Assert.Equal(0, array.Add(4));
        Assert.Equal(1, array.Add(6));
        Assert.Equal(2, array.Count);
        // Growth from capacity 1 leaves a backing array exactly two long.
        Assert.Equal(new[] { 4, 6 }, array.Array);
    }

    [Fact]
    public void InsertShiftsInsideCapacityAndJumpsPastIt()
    {
        var array = Of("a", "b", "c");
        array.Insert(1, "x");
        Assert.Equal(new[] { "a", "x", "b", "c" }, array);

        var sparse = new ResizableArray<int>(2);
        sparse.Add(1);
        // An index past Count extends Count to 5, leaving default values in the gap.
        sparse.Insert(4, 9);
        Assert.Equal(5, sparse.Count);
        Assert.Equal(new[] { 1, 0, 0, 0, 9 }, sparse.Array);
        Assert.Throws<ArgumentException>(() => sparse.Insert(-1, 2));

        var roomy = new ResizableArray<int>(4);
        roomy.Add(1);
        roomy.Insert(2, 9);
        // Capacity 4 already fits here, so only Count moves, to 3.
        Assert.Equal(new[] { 1, 0, 9 }, roomy);
    }

    [Fact]
    public void RemoveMatchesReferenceTypesByIdentity()
    {
        var stored = new string('a', 1);
        var array = Of(stored, "b");
        var equalCopy = new string('a', 1);
        // An equal string that is a different instance is not found.
        Assert.False(array.Remove(equalCopy));
        Assert.False(array.Remove(null));
        Assert.True(array.Remove(stored));
        // The rest shift left and the freed slot is reset to null; capacity stays 2.
        Assert.Equal(new[] { "b", null }, array.Array);

        var values = Of(1, 2, 3);
        Assert.True(values.Remove(2));
        Assert.Equal(new[] { 1, 3 }, values);
    }

    [Fact]
    public void RemoveAllWithConditionRemovesEveryMatch()
    {
        var array = Of(1, 2, 4, 5, 6);
        Assert.Equal(3, array.RemoveAll(x => x % 2 == 0));
        // Survivors move to the front and the tail is zeroed; RemoveAll returns how many went.
        Assert.Equal(new[] { 1, 5, 0, 0, 0 }, array.Array);
    }

    [Fact]
    public void MoveElementIndexBothWaysAndIgnoresOutOfRange()
    {
        var array = Of('a', 'b', 'c', 'd');
        // 'b' is taken out, c and d slide left, and b lands at index 3.
        array.MoveElementIndex(1, 3);
        Assert.Equal("acdb", new string(array.Array));
        array.MoveElementIndex(3, 1);
        Assert.Equal("abcd", new string(array.Array));
        array.MoveElementIndex(0, 4);
        array.MoveElementIndex(-1, 2);
        Assert.Equal("abcd", new string(array.Array));
    }

    [Fact]
    public void TrimOnlyLowersAndResizeOnlyGrows()
    {
        var array = Of(1, 2, 3);
        array.Trim(5);
        Assert.Equal(3, array.Count);
        // A negative count empties it.
        array.Trim(-2);
        Assert.Empty(array);

        array.Resize(2);
        Assert.Equal(2, array.Count);
        Assert.Equal(3, array.Array.Length);
        array.Resize(6);
        // Trim left the old values in the backing array, so 1, 2, 3 return when Resize grows it.
        Assert.Equal(new[] { 1, 2, 3, 0, 0, 0 }, array.Array);
    }

    [Fact]
    public void TruncateSetsCapacityToCount()
    {
        var array = new ResizableArray<int>(8);
        array.Add(3);
        array.Truncate();
        Assert.Equal(new[] { 3 }, array.Array);
    }

    [Fact]
    public void CopyToAndSortUseOnlyThePopulatedRange()
    {
        // Count 3 over a four-long array, so the trailing 0 lies outside the populated range.
        var array = new ResizableArray<int>(new[] { 3, 1, 2, 0 }, false, 3);
        var target = new int[5];
        array.CopyTo(target, 1);
        Assert.Equal(new[] { 0, 3, 1, 2, 0 }, target);

        array.Sort(Comparer<int>.Default);
        Assert.Equal(new[] { 1, 2, 3, 0 }, array.Array);
    }

    [Fact]
    public void CopyGrowsANullOrShortArrayAndKeepsALongOne()
    {
        int[] target = null;
        var copy = ResizableArray.Copy(Of(1, 2), ref target);
        Assert.Equal(new[] { 1, 2 }, target);
        Assert.Equal(2, copy.Count);

        target = new[] { 9 };
        ResizableArray.Copy(new List<int> { 5, 6, 7 }, ref target);
        Assert.Equal(new[] { 5, 6, 7 }, target);

        var longTarget = new int[4];
        target = longTarget;
        copy = ResizableArray.Copy(new List<int> { 8 }, ref target);
        // A target long enough is kept as it is; the copy's Count is 1, not the target's length.
        Assert.Same(longTarget, target);
        Assert.Single(copy);
    }
}
