using System.Text;
using Xunit;

[Collection("Module")]
public unsafe class TextTests
{
	private static int Match(string pattern, string text)
	{
		fixed (byte* patternBytes = Encoding.ASCII.GetBytes(pattern + "\0"))
		fixed (byte* textBytes = Encoding.ASCII.GetBytes(text + "\0"))
		{
			return Module1.WildcardMatch(patternBytes, textBytes);
		}
	}

	[Fact]
	public void WildcardMatchRetriesAfterPercentAndRejectsALeftoverPattern()
	{
		Assert.Equal(1, Match("a%c", "abc"));
		Assert.Equal(0, Match("ab%c", "ab"));
	}
}
