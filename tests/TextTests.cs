/*
 * Tests Module1's byte-string routines on zero-terminated ASCII from Setup.Bytes. They cover
 * wildcard matching with %, case-sensitive and case-insensitive substring search, ASCII-only case
 * folding, bounds-checked iterators over a 28-byte text string, and field reads from Record and
 * Item memory at fixed offsets.
 */
using System;
using Xunit;

public unsafe class TextTests
{
	private static int Match(string pattern, string text)
	{
		return Module1.WildcardMatch(Setup.Bytes(pattern), Setup.Bytes(text));
	}

	private static long Find(string text, string pattern, bool ignoreCase)
	{
		byte* bytes = Setup.Bytes(text);
		byte* found = ignoreCase ? Module1.FindNoCase(bytes, Setup.Bytes(pattern)) : Module1.FindText(bytes, Setup.Bytes(pattern));
		// The result is the found pointer minus the text start, or -1 when there is no match.
		return found == null ? -1 : found - bytes;
	}

	[Fact]
	public void FindNoCaseRestartsOneBytePastEachCandidate()
	{
		// At offset 0, "aab" fails on its third byte against "aaa"; the search resumes at offset
		// 1, not past the compared bytes, and finds the match there.
		Assert.Equal(1, Find("aaab", "aab", true));
		Assert.Equal(4, Find("the CaT sat", "cAt", true));
		Assert.Equal(-1, Find("abc", "abd", true));
		// A pattern longer than the text is not found.
		Assert.Equal(-1, Find("ab", "abc", true));
		Assert.Equal(-1, Find("the CaT", "cat", false));
		Assert.Equal(4, Find("the cat", "cat", false));
	}

	[Fact]
	public void CharsEqualNoCaseAndToLowerAsciiFoldOnlyAsciiLetters()
	{
		Assert.True(Module1.CharsEqualNoCase((byte)'Q', (byte)'q'));
		// '[' and '{' differ by 32, as 'A' and 'a' do, but they are not letters, so they do not
		// compare equal; 0xC4 is outside ASCII and stays unchanged.
		Assert.False(Module1.CharsEqualNoCase((byte)'[', (byte)'{'));
		Assert.Equal((byte)'g', Module1.ToLowerAscii((byte)'G'));
		Assert.Equal((byte)'@', Module1.ToLowerAscii((byte)'@'));
		Assert.Equal((byte)0xC4, Module1.ToLowerAscii(0xC4));
	}

	[Fact]
	public void WildcardMatchRetriesAfterPercentAndRejectsALeftoverPattern()
	{
		// % absorbs "b" and matching continues at "c"; in "ab%c" against "ab" the text runs out
		// first, and the leftover "%c" fails.
		Assert.Equal(1, Match("a%c", "abc"));
		Assert.Equal(0, Match("ab%c", "ab"));
	}

	[Fact]
	public void WildcardMatchAnchorsThePrefixAndLetsPercentTakeAnyRun()
	{
		// Matching is anchored at the text's first byte and is case-sensitive. Trailing % can
		// match nothing, and a pattern must consume the whole text, so "ab" against "abc" fails.
		Assert.Equal(0, Match("ab%", "xab"));
		Assert.Equal(1, Match("ab%", "abxyz"));
		Assert.Equal(1, Match("a%b%c", "aXbYbZc"));
		Assert.Equal(0, Match("a%b", "aXbY"));
		Assert.Equal(1, Match("ab%%", "ab"));
		Assert.Equal(0, Match("abc", "ABC"));
		Assert.Equal(0, Match("ab", "abc"));
		Assert.Equal(1, Match("", ""));
		Assert.Equal(1, Match("%%", ""));
		Assert.Equal(0, Match("a", ""));
	}

	[Fact]
	public void TextIteratorsStayWithinTheirString()
	{
		TextString* text = Setup.Text("hello");
		ConstTextIterator* begin = Module1.TextBegin(text, (ConstTextIterator*)Setup.Memory(8));
		ConstTextIterator* end = Module1.TextEnd(text, (ConstTextIterator*)Setup.Memory(8));
		// Distance is end minus begin, which is 5 for "hello".
		Assert.Equal(5, Module1.TextIteratorDistance(end, begin));
		Assert.False(Module1.TextIteratorsEqual(begin, end));
		TextIterator* iterator = (TextIterator*)Module1.TextBegin(text, (ConstTextIterator*)Setup.Memory(8));
		// Index 4 holds 'o', and one more step reaches the end; going one past the end, or
		// stepping back 6 from the end to -1, throws.
		Module1.AdvanceMutableTextIterator(iterator, 4);
		Assert.Equal((byte)'o', *Module1.TextIteratorPointer(iterator));
		Module1.AdvanceMutableTextIterator(iterator, 1);
		Assert.True(Module1.TextIteratorsEqual((ConstTextIterator*)iterator, end));
		Assert.Throws<ArgumentException>(() => { Module1.AdvanceMutableTextIterator(iterator, 1); });
		Assert.Throws<ArgumentException>(() => { Module1.AdvanceMutableTextIterator(iterator, -6); });
		// Setting the pointer to data + 1 puts the iterator at index 1.
		Module1.SetTextIteratorPointer((ConstTextIterator*)iterator, Module1.TextData(text) + 1);
		Assert.Equal(1, Module1.TextIteratorDistance((ConstTextIterator*)iterator, begin));
		ConstTextIterator* other = Module1.TextBegin(Setup.Text("hello"), (ConstTextIterator*)Setup.Memory(8));
		// Iterators over two separate strings cannot be compared, even when the texts are equal.
		Assert.Throws<ArgumentException>(() => { Module1.TextIteratorsEqual(begin, other); });
		TextIterator* unbound = (TextIterator*)Setup.Memory(8);
		// A zeroed iterator throws even on a step of 0. After word 0 is set to -4, a step of 3 is
		// accepted and the word at offset 4 goes from 0 to 3.
		Assert.Throws<ArgumentException>(() => { Module1.AdvanceMutableTextIterator(unbound, 0); });
		*(int*)unbound = -4;
		Module1.AdvanceMutableTextIterator(unbound, 3);
		Assert.Equal(3, *(int*)((byte*)unbound + 4));
	}

	[Fact]
	public void RecordsAndItemsReadTheirFields()
	{
		Record* record = (Record*)Setup.Memory(308);
		*(ushort*)((byte*)record + 144) = 4711;
		// The name at 148 and the texts at 176 and 204 are 28 bytes each, so they sit back to
		// back; the record number is the ushort at 144.
		Module1.ConstructText((TextString*)((byte*)record + 148));
		Module1.ConstructText(Module1.GetRecordFirstText(record));
		Module1.ConstructText(Module1.GetRecordSecondText(record));
		Assert.Equal(4711, Module1.GetRecordNumber(record));
		// An empty name counts as no name.
		Assert.False(Module1.HasRecordName(record));
		Module1.AssignManagedString("name", (TextString*)((byte*)record + 148));
		Module1.AssignManagedString("first", Module1.GetRecordFirstText(record));
		Module1.AssignManagedString("second", Module1.GetRecordSecondText(record));
		Assert.True(Module1.HasRecordName(record));
		Assert.Equal("first", Setup.Read((TextString*)((byte*)record + 176)));
		Assert.Equal("second", Setup.Read((TextString*)((byte*)record + 204)));
		*(int*)((byte*)record + 304) = int.MaxValue - 1;
		// The int total at 304 starts at MaxValue - 1: adding 1 reaches MaxValue, and adding 2
		// more wraps around to MinValue + 1.
		Module1.AddRecordTotal(record, 1u);
		Assert.Equal(int.MaxValue, *(int*)((byte*)record + 304));
		Module1.AddRecordTotal(record, 2u);
		Assert.Equal(int.MinValue + 1, *(int*)((byte*)record + 304));
		Item* item = (Item*)Setup.Memory(40);
		Module1.ConstructText((TextString*)((byte*)item + 12));
		Module1.AssignManagedString("item text", (TextString*)((byte*)item + 12));
		// GetItemText gives the bytes of the text at offset 12, read here as a zero-terminated
		// string.
		Assert.Equal("item text", new string((sbyte*)Module1.GetItemText(item)));
	}
}
