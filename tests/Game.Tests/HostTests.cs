/*
 * Runs the host from the title to a new game and checks the Game scene opens in WRITE mode with
 * the Stage shown and no loading panel. It then goes Home and checks the title is back with no
 * error logged.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class HostTests
	{
		[Fact]
		public void TitleToGameInWriteModeAndBackToTitle()
		{
			World.Launch();
			Assert.True(World.Active("MyUI/BasicPanel/Title/EN/Top/btn_shop"));

			World.Do("send MyUI actionNewGame", "wait 8");
			Assert.Equal("Game", Engine.ActiveScene);
			Assert.False(World.Active("GameUI/LoadingPanel"));
			Assert.Equal(GameController.STATE.WRITE, World.Get<GameController>("GameController").state);
			Assert.True(World.Active("Stage"));

			World.Do("send GameUI actionHome", "wait 1");
			Assert.Equal("Title", Engine.ActiveScene);
			Assert.True(World.Active("MyUI/BasicPanel/Title/EN"));
			Assert.Empty(Engine.Errors);
		}
	}
}
