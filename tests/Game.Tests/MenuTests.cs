using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void ClickOnPlusBesideGameMoneyLoadsGoldShop()
	{
		Assert.Equal("Shop_Gold", MenuJob.ClickAt(510, 45));
	}

	[Fact]
	public void ClickOutsideEveryButtonLoadsNothing()
	{
		Assert.Null(MenuJob.ClickAt(1200, 600));
		Assert.Equal(12, EngineHost.DrawnGUI.Count);
	}
}
