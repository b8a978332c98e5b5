using Xunit;

public class MenuTests
{
	[Fact]
	public void PlayLeadsToTheChapterScreen()
	{
		var output = new Game().Run("load menupage", "wait 3", "click play_btn", "wait 1");
		Assert.Contains("scene: chapterselection", output);
	}
}
