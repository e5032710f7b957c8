/*
 * Checks ListSlice, a view over a list from a start index up to an excluded end, together with its
 * single-element and null-list forms and the ToListSlice extension.
 */
using System.Collections.Generic;
using Opsive.Shared.Utility;
using Xunit;

public class ListSliceTests
{
    private static readonly int[] s_Items = { 10, 11, 12, 13, 14, 15 };

    [Fact]
    public void SliceCountsAndIndexesFromItsStart()
    {
        // Indices 2 to 4 of the list: 12, 13 and 14.
        ListSlice<int> slice = (s_Items, 2, 5);
        Assert.Equal(3, slice.Count);
        Assert.Equal(12, slice[0]);
        Assert.Equal(14, slice.Last);
    }

    [Fact]
    public void NewSliceTakesIndicesOfTheSlice()
    {
        ListSlice<int> slice = (s_Items, 2, 5);
        // Indices count from the slice's start, so 1 to 3 maps to list indices 3 and 4.
        var newSlice = slice.NewSlice(1, 3);
        Assert.Equal(new[] { 13, 14 }, newSlice.ToArray());
        // A lone value converts to a one-element slice.
        ListSlice<int> one = 42;
        Assert.Equal(new[] { 42 }, one.NewSlice(0, 1).ToArray());
    }

    [Fact]
    public void CopyToGrowsTheArrayForEveryForm()
    {
        int[] target = null;
        // Only a start is given, so the slice runs to the end: 14 and 15; the null target is grown
        // to fit.
        var copy = ((ListSlice<int>)(s_Items, 4)).CopyTo(ref target);
        Assert.Equal(new[] { 14, 15 }, target);
        Assert.Equal(2, copy.Count);

        target = null;
        copy = ListSlice.CopyTo<int>(7, ref target);
        Assert.Equal(new[] { 7 }, target);
        Assert.Equal(1, copy.Count);

        target = null;
        // An empty slice leaves a null target null.
        copy = ListSlice<int>.Empty.CopyTo(ref target);
        Assert.Null(target);
        Assert.Equal(0, copy.Count);
    }

    [Fact]
    public void ContainsLooksOnlyInsideTheSlice()
    {
        ListSlice<int> slice = (s_Items, 2, 5);
        Assert.True(slice.Contains(13));
        // 15 sits at index 5, at the excluded end.
        Assert.False(slice.Contains(15));
        Assert.True(((ListSlice<int>)4).Contains(4));
        Assert.False(ListSlice<int>.Empty.Contains(0));
    }

    [Fact]
    public void ToArrayCopiesTheSliceOrTheSingleElement()
    {
        Assert.Equal(new[] { 12, 13, 14 }, ((ListSlice<int>)(s_Items, 2, 5)).ToArray());
        ListSlice<int> one = 42;
        Assert.Equal(new[] { 42 }, one.ToArray());
        Assert.Empty(ListSlice<int>.Empty.ToArray());
    }

    [Fact]
    public void SortSortsOnlyTheSlice()
    {
        var items = new[] { 9, 8, 7, 5, 6, 0 };
        ListSlice<int> slice = (items, 2, 5);
        // Sort orders the backing array only between the slice's bounds: 7, 5, 6 become 5, 6, 7,
        // and the rest is untouched.
        slice.Sort(items, Comparer<int>.Default);
        Assert.Equal(new[] { 9, 8, 5, 6, 7, 0 }, items);
    }

    [Fact]
    public void SingleElementAndNullListForms()
    {
        ListSlice<string> single = (string)null;
        // A null element still makes a one-element slice; only a null list is IsNull.
        Assert.False(single.IsNull);
        Assert.Equal(1, single.Count);
        Assert.Null(single[0]);

        ListSlice<string> nullList = (List<string>)null;
        Assert.True(nullList.IsNull);
        Assert.Equal(0, nullList.Count);
    }

    [Fact]
    public void ToListSliceRunsToTheEndOrTheGivenIndex()
    {
        var list = new List<int>(s_Items);
        Assert.Equal(6, list.ToListSlice().Count);
        Assert.Equal(new[] { 13, 14, 15 }, list.ToListSlice(3).ToArray());
        Assert.Equal(new[] { 11 }, list.ToListSlice(1, 2).ToArray());
        Assert.True(((IReadOnlyList<int>)null).ToListSlice().IsNull);
    }
}
