/*
 * Exercises the module's byte vector, its iterators and its vector of 28-byte text strings through
 * Module1, building each container with Setup and reading raw words at fixed offsets where no
 * accessor exists. The assignment tests pick their paths by comparing the source count with the
 * target's count and capacity, and they check whether storage was reused through the first-element
 * pointer at offset 12. The iterator tests check that steps outside begin to end, foreign or
 * unbound iterators, and indexes at or past the count raise ArgumentException.
 */
using System;
using Xunit;

public unsafe class ContainerTests
{
	[Fact]
	public void CharAtReachesTheLastCharAndRejectsTheCount()
	{
		// Five elements make 4 the last valid index; index 5 equals the count, and both the
		// mutable and the const accessor reject it.
		CharVector* chars = Setup.Chars(1, 2, 3, 4, 5);
		Assert.Equal(5, *Module1.CharAt(chars, 4u));
		Assert.Equal(5, *Module1.ConstCharAt(chars, 4u));
		Assert.Throws<ArgumentException>(() => { Module1.CharAt(chars, 5u); });
		Assert.Throws<ArgumentException>(() => { Module1.ConstCharAt(chars, 5u); });
	}

	[Fact]
	public void BuyCharsOfZeroLeavesTheVectorEmpty()
	{
		CharVector* chars = Setup.Chars(1, 2);
		// Buying zero elements reports false and leaves count and capacity at 0, so nothing is
		// allocated.
		Assert.False(Module1.BuyChars(chars, 0u));
		Assert.True(Module1.CharsEmpty(chars));
		Assert.Equal(0u, Module1.CharCapacity(chars));
	}

	[Fact]
	public void AssignCharsEmptiesForAnEmptyOther()
	{
		CharVector* self = Setup.Chars(1, 2, 3);
		// An empty source leaves no elements but keeps the capacity of 3 that Setup.Chars bought.
		Module1.AssignChars(self, Setup.Chars());
		Assert.Empty(Setup.Read(self));
		Assert.Equal(3u, Module1.CharCapacity(self));
	}

	[Fact]
	public void AssignCharsOverwritesAndDropsTheSurplusWhenOtherFitsTheCount()
	{
		CharVector* self = Setup.Chars(1, 2, 3, 4);
		// The word at offset 12 is the first-element pointer that Setup.Chars fills, kept to prove
		// the storage is reused; the source's 2 elements fit within the current count of 4.
		byte* first = *(byte**)((byte*)self + 12);
		Module1.AssignChars(self, Setup.Chars(9, 8));
		Assert.Equal(new byte[] { 9, 8 }, Setup.Read(self));
		Assert.True(first == *(byte**)((byte*)self + 12));
		Assert.Equal(4u, Module1.CharCapacity(self));
	}

	[Fact]
	public void AssignCharsBuildsPastTheCountWhenOtherFitsTheCapacity()
	{
		CharVector* self = Setup.Chars(1, 2, 3, 4, 5);
		// Three pops take the count from 5 to 2 while the capacity stays 5, so the 4-element
		// source is larger than the count but still fits the capacity.
		Module1.PopChar(self);
		Module1.PopChar(self);
		Module1.PopChar(self);
		byte* first = *(byte**)((byte*)self + 12);
		Module1.AssignChars(self, Setup.Chars(7, 6, 5, 4));
		Assert.Equal(new byte[] { 7, 6, 5, 4 }, Setup.Read(self));
		Assert.True(first == *(byte**)((byte*)self + 12));
		Assert.Equal(5u, Module1.CharCapacity(self));
	}

	[Fact]
	public void AssignCharsBuysNewStorageWhenOtherExceedsTheCapacity()
	{
		CharVector* self = Setup.Chars(1);
		CharVector* other = Setup.Chars(1, 2, 3, 4, 5, 6);
		// Six elements exceed the capacity of 1, so new storage of exactly 6 is bought, and its
		// address differs from the source's, so the bytes were copied rather than shared.
		Module1.AssignChars(self, other);
		Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, Setup.Read(self));
		Assert.Equal(6u, Module1.CharCapacity(self));
		Assert.False(*(byte**)((byte*)self + 12) == *(byte**)((byte*)other + 12));
		// Assigning the vector to itself leaves its contents unchanged.
		Module1.AssignChars(self, self);
		Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, Setup.Read(self));
	}

	[Fact]
	public void PopCharDropsTheLastCharAndIgnoresAnEmptyVector()
	{
		CharVector* chars = Setup.Chars(1, 2);
		Module1.PopChar(chars);
		Assert.Equal(new byte[] { 1 }, Setup.Read(chars));
		// The second pop empties the vector; the third, on an empty vector, is ignored rather than
		// failing.
		Module1.PopChar(chars);
		Module1.PopChar(chars);
		Assert.True(Module1.CharsEmpty(chars));
	}

	[Fact]
	public void TidyCharsReleasesTheStorageAndMayRunTwice()
	{
		CharVector* chars = Setup.Chars(1, 2, 3);
		Module1.TidyChars(chars);
		Assert.Equal(0u, Module1.CharCapacity(chars));
		Assert.True(Module1.CharsEmpty(chars));
		// A second tidy on storage that is already released is accepted, and the int at offset 20
		// stays 0.
		Module1.TidyChars(chars);
		Assert.Equal(0, *(int*)((byte*)chars + 20));
	}

	[Fact]
	public void CharIteratorsWalkTheVectorWithinItsBounds()
	{
		CharVector* chars = Setup.Chars(4, 5, 6, 7, 8);
		CharIterator* begin = Module1.CharsBegin(chars, (CharIterator*)Setup.Memory(8));
		CharIterator* end = Module1.CharsEnd(chars, (CharIterator*)Setup.Memory(8));
		// Distance is end minus begin, here 5 for five elements.
		Assert.Equal(5, Module1.MutableCharIteratorDistance(end, (ConstCharIterator*)begin));
		CharIterator* iterator = Module1.CharsBegin(chars, (CharIterator*)Setup.Memory(8));
		Module1.IncrementMutableCharIterator(iterator);
		Assert.Equal(5, *Module1.DereferenceMutableCharIterator(iterator));
		// From index 1, advancing 4 lands on index 5, the end position, where dereferencing and
		// incrementing both throw.
		Module1.AdvanceMutableCharIterator(iterator, 4);
		Assert.True(Module1.CharIteratorsEqual((ConstCharIterator*)iterator, (ConstCharIterator*)end));
		Assert.Throws<ArgumentException>(() => { Module1.DereferenceMutableCharIterator(iterator); });
		Assert.Throws<ArgumentException>(() => { Module1.IncrementMutableCharIterator(iterator); });
		// Back at index 0, advances from 0 to 5 are valid, so +6 and -1 both throw.
		Module1.AdvanceMutableCharIterator(iterator, -5);
		Assert.False(Module1.CharIteratorsDiffer((ConstCharIterator*)iterator, (ConstCharIterator*)begin));
		Assert.Throws<ArgumentException>(() => { Module1.AdvanceMutableCharIterator(iterator, 6); });
		Assert.Throws<ArgumentException>(() => { Module1.AdvanceMutableCharIterator(iterator, -1); });
		// Iterators from different vectors cannot be compared, and a default-constructed iterator
		// bound to no vector cannot be dereferenced.
		ConstCharIterator* other = Module1.CharsConstBegin(Setup.Chars(4, 5), (ConstCharIterator*)Setup.Memory(8));
		Assert.Throws<ArgumentException>(() => { Module1.CharIteratorsEqual((ConstCharIterator*)begin, other); });
		ConstCharIterator* unbound = Module1.ConstructEmptyConstCharIterator((ConstCharIterator*)Setup.Memory(8));
		Assert.Throws<ArgumentException>(() => { Module1.DereferenceCharIterator(unbound); });
	}

	[Fact]
	public void StringVectorCountsAndIteratesBy28ByteStrings()
	{
		// Each string takes 28 bytes, the stride Setup.Read uses; the iterator's word at offset 4
		// points at the current string.
		StringVector* strings = Setup.Strings("one", "two", "three");
		Assert.Equal(new[] { "one", "two", "three" }, Setup.Read(strings));
		Assert.Equal(3u, Module1.StringCount(strings));
		Assert.Equal(3u, Module1.StringCapacity(strings));
		StringListIterator* begin = Module1.StringsBegin(strings, (StringListIterator*)Setup.Memory(8));
		StringListIterator* end = Module1.StringsEnd(strings, (StringListIterator*)Setup.Memory(8));
		Assert.Equal(3, Module1.StringListIteratorDistance((ConstStringListIterator*)end, (ConstStringListIterator*)begin));
		Module1.AdvanceStringListIterator(begin, 2);
		Assert.Equal("three", Setup.Read(*(TextString**)((byte*)begin + 4)));
		Module1.AdvanceStringListIterator(begin, 1);
		Assert.True(Module1.StringListIteratorsEqual((ConstStringListIterator*)begin, (ConstStringListIterator*)end));
		// One step past the end is outside the range, so the advance throws.
		Assert.Throws<ArgumentException>(() => { Module1.AdvanceStringListIterator(begin, 1); });
		// Tidying frees the storage and resets both count and capacity to 0.
		Module1.TidyStrings(strings);
		Assert.Equal(0u, Module1.StringCapacity(strings));
		Assert.Equal(0u, Module1.StringCount(strings));
	}

	[Fact]
	public void AssignStringsCopiesTheTextInAllFourCases()
	{
		StringVector* self = Setup.Strings("a", "b", "c");
		// Two strings into three is the fits-the-count case; three into two is then the
		// fits-the-capacity case, because the capacity is still 3.
		Module1.AssignStrings(self, Setup.Strings("x", "y"));
		Assert.Equal(new[] { "x", "y" }, Setup.Read(self));
		Module1.AssignStrings(self, Setup.Strings("p", "q", "r"));
		Assert.Equal(new[] { "p", "q", "r" }, Setup.Read(self));
		StringVector* other = Setup.Strings("1", "2", "3", "4");
		// Four strings exceed capacity 3, so new storage with capacity 4 is bought.
		Module1.AssignStrings(self, other);
		Assert.Equal(new[] { "1", "2", "3", "4" }, Setup.Read(self));
		Assert.Equal(4u, Module1.StringCapacity(self));
		// Changing the source's first string (its first-element pointer is at offset 12) leaves
		// the target's "1", so the text was copied and not shared.
		Module1.AssignManagedString("changed", *(TextString**)((byte*)other + 12));
		Assert.Equal("1", Setup.Read(self)[0]);
		// An empty source clears the elements but keeps capacity 4.
		Module1.AssignStrings(self, Setup.Strings());
		Assert.Empty(Setup.Read(self));
		Assert.Equal(4u, Module1.StringCapacity(self));
	}
}
