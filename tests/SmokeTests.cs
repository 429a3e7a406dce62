using Xunit;

public class SmokeTests
{
	[Fact]
	public void Started()
	{
		Assert.Equal(1, Module1.unloadHandlingEnabled);
	}
}
