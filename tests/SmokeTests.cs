using Xunit;

public class SmokeTests
{
	[Fact]
	public void ChoosingALevelOpensThePlayScreen()
	{
		Play.Start();
		Play.Do("tap map1", "run 0.1");
		Assert.Contains("scene: PlayScreen", Play.output.ToString());
	}
}
