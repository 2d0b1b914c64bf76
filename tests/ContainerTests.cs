using System;
using Xunit;

[Collection("Module")]
public unsafe class ContainerTests
{
	[Fact]
	public void CharAtReachesTheLastCharAndRejectsTheCount()
	{
		eval_am* chars = Setup.Chars(1, 2, 3, 4, 5);
		Assert.Equal(5, *Module1.CharAt(chars, 4u));
		Assert.Throws<ArgumentException>(() => { Module1.CharAt(chars, 5u); });
	}
}
