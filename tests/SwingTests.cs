/*
 * Tests the swing minigame, which Game.Swing opens the way the shop does: level 3, then
 * JogoSwingPet after one short wait. Time advances in wait commands, and clicks at 240 300 flip
 * the pet's side. Tests read pet, row and sky positions, renderer and collider states, Pontuador's
 * score fields and the drawn GUI. A restart shows as Runner.Level going back to InicioSwingPet.
 */
using UnityEngine;
using Xunit;
using static Game;

public class SwingTests
{
	[Fact]
	public void InicioSwingPetOpensTheMinigameInPortrait()
	{
		Swing();
		Assert.Equal("JogoSwingPet", Runner.Level);
		Do("wait 0.02");
		Assert.Equal(480, Screen.width);
	}

	[Fact]
	public void NothingMovesForThreeSecondsThenThePetJumps()
	{
		Swing();
		// A click during the first three seconds changes nothing: the pet stays at 0, -10, 0.
		Do("click 240 300", "wait 2.9");
		Assert.Equal(Vector3.zero, At("pet") - new Vector3(0, -10, 0));
		Assert.Equal(2, At("row1").y);
		Assert.Equal("B_idle", Clip("pet2"));
		Do("wait 0.2");
		Assert.NotEqual(0, At("pet").x);
		Assert.Equal("A_jump_idle", Clip("pet2"));
	}

	[Fact]
	public void TapsFlipTheSideAndThePetDriftsEverFaster()
	{
		Swing();
		// Past the start delay, pet1 is hidden and col2 is on, matching a false Click.lado.
		Do("wait 3.04");
		Assert.False(Find("pet1").renderer.enabled);
		Assert.True(Find("col2").collider.enabled);
		Do("click 240 300", "wait 0.02");
		Assert.True(Click.lado);
		Assert.All(new[] { "pet1", "heli1", "aheli1" }, name => Assert.True(Find(name).renderer.enabled));
		Assert.All(new[] { "pet2", "heli2", "aheli2" }, name => Assert.False(Find(name).renderer.enabled));
		Assert.True(Find("col1").collider.enabled);
		Assert.False(Find("col2").collider.enabled);
		float x0 = At("pet").x;
		Do("wait 0.1");
		float x1 = At("pet").x;
		Do("wait 0.1");
		Assert.True(x1 > x0);
		// The second 0.1 s gains more x than the first, so the drift speeds up.
		Assert.True(At("pet").x - x1 > x1 - x0);
		Do("click 240 300");
		Assert.False(Click.lado);
		Assert.True(Find("pet2").renderer.enabled);
	}

	[Fact]
	public void RowsFallTwelveUnitsASecondAndReturnToTheTop()
	{
		Swing();
		Do("wait 3.04");
		float y = At("row1").y;
		Hover(0.5f);
		// 0.5 s at 12 units a second lowers the row by 6, compared to one decimal place.
		Assert.Equal(y - 6, At("row1").y, 1);
		Hover(1.7f);
		Assert.True(At("row1").y > 15);
	}

	[Fact]
	public void SkyTilesScrollAndReturnWithTheTextureTheirDrawPicks()
	{
		Swing();
		Do("wait 0.5");
		Assert.Equal(-42.5f, At("ceu1").y, 1);
		Do("wait 0.6");
		StantiateCeu ceu = Find("ceu1").GetComponent<StantiateCeu>();
		Assert.True(At("ceu1").y > 70);
		// The texture follows the draw r: 50 or more gives um, less gives dois.
		Assert.Equal(ceu.r >= 50 ? "um" : "dois", Find("ceu1").renderer.material.mainTexture.name);
		ceu.r = 50;
		Do("wait 0.02");
		Assert.Equal("um", Find("ceu1").renderer.material.mainTexture.name);
		ceu.r = 0;
		Do("wait 0.02");
		Assert.Equal("dois", Find("ceu1").renderer.material.mainTexture.name);
	}

	[Fact]
	public void PassingAGapScoresAndTheBestIsShownAndKept()
	{
		Swing();
		Do("wait 3");
		Hover(1.2f);
		Assert.Equal(1, Pontuador.ponto);
		Assert.True(Shows("Box", "1"));
		Assert.Equal(1, Pontuador.HightScore);
		// The score box and the best-score box both show 1.
		Assert.Equal(2, GUI.drawn.FindAll(c => c.text == "1").Count);
		EndRun();
		Swing(keepPrefs: true);
		Do("wait 0.02");
		Assert.Equal(1, Pontuador.HightScore);
		Assert.True(Shows("Box", "0"));
		Assert.True(Shows("Box", "1"));
	}

	[Fact]
	public void BestScoreIsKeptUnlessBeaten()
	{
		NewRun();
		// Set after NewRun has deleted the file and before the scene starts, so the minigame loads
		// 5 as the best.
		PlayerPrefs.SetInt("HightScore", 5);
		Scenes.Start();
		Runner.Load(3);
		Do("wait 3.02");
		Hover(1.2f);
		Assert.Equal(1, Pontuador.ponto);
		Assert.Equal(5, Pontuador.HightScore);
	}

	[Fact]
	public void HittingAnObstacleRestartsTheMinigame()
	{
		Swing();
		// With no taps, the pet hits an obstacle; x above -12 shows it did not leave by the left
		// bound.
		Assert.True(XBeforeRestart(250) > -12);
		Do("wait 0.02");
		Assert.Equal("JogoSwingPet", Runner.Level);
		Assert.Equal(0, Pontuador.ponto);
	}

	[Fact]
	public void DriftingPastASideRestarts()
	{
		Swing();
		Do("wait 3.04", "click 240 300");
		// One tap makes the pet drift right until it passes x 9.
		Assert.True(XBeforeRestart(50) > 9);
	}

	[Fact]
	public void BothSideBoundsRestart()
	{
		// The pet does not move in the first three seconds, so one frame tests each placed x: 10
		// and -13 restart, 9.9 and -12.9 do not.
		foreach ((float x, bool restarts) in new[] { (9.9f, false), (10f, true), (-12.9f, false), (-13f, true) })
		{
			Swing();
			Find("pet").transform.position = new Vector3(x, -10, 0);
			Do("wait 0.02");
			Assert.Equal(restarts ? "InicioSwingPet" : "JogoSwingPet", Runner.Level);
		}
	}

	[Fact]
	public void BannerAlternatesAndOpensTheStorePage()
	{
		Swing();
		Do("wait 1");
		Assert.True(Shows("DrawTexture", "img1"));
		Do("wait 0.5");
		Assert.True(Shows("DrawTexture", "img2"));
		// 240 750 is near the bottom of the 480-wide portrait screen, where the banner sits.
		Do("click 240 750");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.game&hl=pt_BR", Output.ToString());
	}
}
