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
		return found == null ? -1 : found - bytes;
	}

	[Fact]
	public void FindNoCaseRestartsOneBytePastEachCandidate()
	{
		Assert.Equal(1, Find("aaab", "aab", true));
		Assert.Equal(4, Find("the CaT sat", "cAt", true));
		Assert.Equal(-1, Find("abc", "abd", true));
		Assert.Equal(-1, Find("ab", "abc", true));
		Assert.Equal(-1, Find("the CaT", "cat", false));
		Assert.Equal(4, Find("the cat", "cat", false));
	}

	[Fact]
	public void CharsEqualNoCaseAndToLowerAsciiFoldOnlyAsciiLetters()
	{
		Assert.True(Module1.CharsEqualNoCase((byte)'Q', (byte)'q'));
		Assert.False(Module1.CharsEqualNoCase((byte)'[', (byte)'{'));
		Assert.Equal((byte)'g', Module1.ToLowerAscii((byte)'G'));
		Assert.Equal((byte)'@', Module1.ToLowerAscii((byte)'@'));
		Assert.Equal((byte)0xC4, Module1.ToLowerAscii(0xC4));
	}

	[Fact]
	public void WildcardMatchRetriesAfterPercentAndRejectsALeftoverPattern()
	{
		Assert.Equal(1, Match("a%c", "abc"));
		Assert.Equal(0, Match("ab%c", "ab"));
	}

	[Fact]
	public void WildcardMatchAnchorsThePrefixAndLetsPercentTakeAnyRun()
	{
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
		eval_c8* text = Setup.Text("hello");
		eval_x* begin = Module1.eval_b(text, (eval_x*)Setup.Memory(8));
		eval_x* end = Module1.eval_a(text, (eval_x*)Setup.Memory(8));
		Assert.Equal(5, Module1.TextIteratorDistance(end, begin));
		Assert.False(Module1.TextIteratorsEqual(begin, end));
		eval_bs* iterator = (eval_bs*)Module1.eval_b(text, (eval_x*)Setup.Memory(8));
		Module1.AdvanceMutableTextIterator(iterator, 4);
		Assert.Equal((byte)'o', *Module1.TextIteratorPointer(iterator));
		Module1.AdvanceMutableTextIterator(iterator, 1);
		Assert.True(Module1.TextIteratorsEqual((eval_x*)iterator, end));
		Assert.Throws<ArgumentException>(() => { Module1.AdvanceMutableTextIterator(iterator, 1); });
		Assert.Throws<ArgumentException>(() => { Module1.AdvanceMutableTextIterator(iterator, -6); });
		Module1.SetTextIteratorPointer((eval_x*)iterator, Module1.fn(text) + 1);
		Assert.Equal(1, Module1.TextIteratorDistance((eval_x*)iterator, begin));
		eval_x* other = Module1.eval_b(Setup.Text("hello"), (eval_x*)Setup.Memory(8));
		Assert.Throws<ArgumentException>(() => { Module1.TextIteratorsEqual(begin, other); });
		eval_bs* unbound = (eval_bs*)Setup.Memory(8);
		Assert.Throws<ArgumentException>(() => { Module1.AdvanceMutableTextIterator(unbound, 0); });
		*(int*)unbound = -4;
		Module1.AdvanceMutableTextIterator(unbound, 3);
		Assert.Equal(3, *(int*)((byte*)unbound + 4));
	}

	[Fact]
	public void RecordsAndItemsReadTheirFields()
	{
		eval_dv* record = (eval_dv*)Setup.Memory(308);
		*(ushort*)((byte*)record + 144) = 4711;
		Module1.fm((eval_c8*)((byte*)record + 148));
		Module1.fm(Module1.GetRecordFirstText(record));
		Module1.fm(Module1.GetRecordSecondText(record));
		Assert.Equal(4711, Module1.GetRecordNumber(record));
		Assert.False(Module1.HasRecordName(record));
		Module1.AssignManagedString("name", (eval_c8*)((byte*)record + 148));
		Module1.AssignManagedString("first", Module1.GetRecordFirstText(record));
		Module1.AssignManagedString("second", Module1.GetRecordSecondText(record));
		Assert.True(Module1.HasRecordName(record));
		Assert.Equal("first", Setup.Read((eval_c8*)((byte*)record + 176)));
		Assert.Equal("second", Setup.Read((eval_c8*)((byte*)record + 204)));
		*(int*)((byte*)record + 304) = int.MaxValue - 1;
		Module1.AddRecordTotal(record, 1u);
		Assert.Equal(int.MaxValue, *(int*)((byte*)record + 304));
		Module1.AddRecordTotal(record, 2u);
		Assert.Equal(int.MinValue + 1, *(int*)((byte*)record + 304));
		eval_cr* item = (eval_cr*)Setup.Memory(40);
		Module1.fm((eval_c8*)((byte*)item + 12));
		Module1.AssignManagedString("item text", (eval_c8*)((byte*)item + 12));
		Assert.Equal("item text", new string((sbyte*)Module1.GetItemText(item)));
	}
}
