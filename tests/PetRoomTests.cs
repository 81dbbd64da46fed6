/*
 * Exercises the pet room end to end through the Game helpers. Each test starts a fresh run with
 * Room or NewRun, drives it with typed commands such as key, click, tap, press, move and wait, and
 * then checks drawn GUI controls, animation clips, object positions and static script fields. Most
 * tests send key w to close the welcome box before touching the room, because taps are ignored
 * while it is up. Persistence tests call EndRun to save the prefs and then start a second run with
 * keepPrefs, so the saved file is read back instead of deleted.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class PetRoomTests
{
	[Fact]
	public void LoadingTurnsTheScreenToLandscapeAndOpensInicio()
	{
		NewRun();
		// Portrait is set before Start, so the landscape assertion shows that Start itself turns
		// the screen.
		Screen.orientation = ScreenOrientation.Portrait;
		Scenes.Start();
		Do("wait 0.02", "show");
		Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
		// NewRun gives every run a fresh Output writer, so this checks the first text written in
		// this run.
		Assert.StartsWith("scene Inicio", Output.ToString());
	}

	[Fact]
	public void NewPlayerSeesTheWelcomeUntilW()
	{
		Room();
		Assert.True(Shows("Box", "Welcome"));
		Assert.True(Shows("Label", Idioma.bemvindoNovato));
		Assert.True(Shows("Label", "Ol * Upcoming updates"));
		Assert.Contains(GUI.drawn, c => c.kind == "TextField");
		// Control returns null when no drawn control has that kind and skin, so each of the three
		// flag buttons must be on screen.
		Assert.All(new[] { "bandeiraI", "bandeiraB", "bandeiraE" }, skin => Assert.NotNull(Control("Button", skin)));
		Do("key w", "wait 0.02");
		Assert.False(Shows("Box", "Welcome"));
	}

	[Fact]
	public void ReturningPlayerIsGreetedRatesAndClosesWithMinus()
	{
		// The name is stored in the prefs before the scene starts, so the room opens as it does
		// for a returning player.
		Room("Bob");
		Assert.Contains(GUI.drawn, c => c.kind == "Label" && c.text.StartsWith("Hello Bob,"));
		// The rate button's skin turns from votar to votar1 after 17 of its 35 seconds.
		Do("wait 0.4");
		Assert.NotNull(Control("Button", "votar"));
		// Center gives the middle of the control's rect as "x y" in invariant culture, which makes
		// a click that lands on the button.
		Do("click " + Center(Control("Button", "bemvindoS1")));
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.app", Output.ToString());
		// The minus button is found by its text rather than by its skin; the frame after the click
		// clears PopAppGato.bemvindo.
		Do("click " + Center(GUI.drawn.First(c => c.text == "-")), "wait 0.02");
		Assert.False(PopAppGato.bemvindo);
	}

	[Fact]
	public void TapsOnTheRoomAreIgnoredWhileTheWelcomeIsUp()
	{
		Room();
		// A full second gives the cat time to react; unchanged comer and pegou flags and a cat
		// still at the origin show that neither tap took effect.
		Do("tap racao", "tap bolinha", "wait 1");
		Assert.False(IA_gato.comer);
		Assert.False(Bolinha.pegou);
		Assert.Equal(Vector3.zero, At("gato"));
	}

	[Fact]
	public void FlagsSwitchTheLanguageKeptAcrossRuns()
	{
		Room();
		Assert.True(Idioma.ingles);
		Do("click " + Center(Control("Button", "bandeiraB")), "wait 0.04");
		Assert.True(Shows("Box", "Bem Vindo"));
		Do("key w", "click 60 25", "click 60 320", "wait 0.02");
		// Last picks the most recently drawn control with this skin, in case more than one
		// bandeiraE button is on screen.
		Do("click " + Center(GUI.drawn.Last(c => c.skin == "bandeiraE")), "wait 0.04");
		Assert.True(Shows("Label", "Soy: "));
		EndRun();
		// keepPrefs skips deleting the file that EndRun saved, so the Spanish choice returns and
		// the welcome box opens in it.
		Room(keepPrefs: true);
		Assert.True(Shows("Box", "Bienvenido"));
	}

	[Fact]
	public void ConfirmedNameIsWelcomedForFourSecondsAndKept()
	{
		Room();
		// Same name entry as the other tests: click the field at 300 400, type, confirm at 470
		// 390; the welcome closes at once while the greeting label stays.
		Do("click 300 400", "type Bob", "click 470 390", "wait 0.04");
		Assert.True(Shows("Label", "Welcome, Bob"));
		Assert.False(PopAppGato.bemvindo);
		Do("wait 4");
		Assert.False(Shows("Label", "Welcome, Bob"));
		EndRun();
		Room(keepPrefs: true);
		Assert.Equal("Bob", Nome_Usuario.NomeUsuario);
	}

	[Fact]
	public void NameUnderTwoCharactersStaysAnonimo()
	{
		Room();
		// A single character is refused, so the stored name keeps its default.
		Do("click 300 400", "type B", "click 470 390", "wait 0.04");
		Assert.Equal("Anonimo", Nome_Usuario.NomeUsuario);
	}

	[Fact]
	public void StatusMinusButtonChangesTheName()
	{
		Room("Bob");
		Do("key w", "click 60 25", "click 171 92", "wait 0.02", "click 300 400");
		// Three Backspaces, one per letter of Bob, come before typing, and the stored name becomes
		// exactly Ann.
		Do("key Backspace", "key Backspace", "key Backspace", "type Ann", "click 470 390", "wait 0.04");
		Assert.Equal("Ann", Nome_Usuario.NomeUsuario);
	}

	[Fact]
	public void StatusPanelShowsTheTypedIAmTextKeptAcrossRuns()
	{
		Room();
		Do("key w", "click 60 25", "wait 0.02");
		Assert.True(Shows("Box", "*Status*"));
		Assert.True(Shows("Label", "Name: Anonimo"));
		Assert.True(Shows("Label", "Level: Soon"));
		Assert.True(Shows("Label", "Hunger: Soon"));
		// The click at 50 250 puts typing into the text area, whose content is then drawn as its
		// text.
		Do("click 50 250", "type calm", "wait 0.02");
		Assert.True(Shows("TextArea", "calm"));
		// A second click at 60 25 closes the panel that the first one opened.
		Do("click 60 25", "wait 0.02");
		Assert.False(Shows("Box", "*Status*"));
		EndRun();
		Room(keepPrefs: true);
		Do("key w", "click 60 25", "wait 0.02");
		Assert.True(Shows("TextArea", "calm"));
	}

	[Fact]
	public void ShopSetsSpeciesAndBowAndOpensTheMinigameAndStore()
	{
		Room();
		// Shop clicks pick a page at x 120 down the left side and then an item; 270 110 on this
		// page sets the cat's texture to Eum.
		Do("key w", "tap loja", "click 120 100", "click 270 110", "wait 0.02");
		Assert.Equal("Eum", Find("gato").renderer.material.mainTexture.name);
		Do("click 120 170", "click 270 110");
		Assert.Equal(1, compraveis.laco);
		// The page at 120 360 has a button at 425 155 that writes an OpenURL line for a developer
		// store page.
		Do("click 120 360", "click 425 155");
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", Output.ToString());
		// Two frames are waited so the level switch has happened before Runner.Level is read.
		Do("click 120 310", "click 270 110", "wait 0.04");
		Assert.Equal("JogoSwingPet", Runner.Level);
	}

	[Fact]
	public void HatPagesBlinkPadlocksAndOfferNoHatWhileNivelPubIsZero()
	{
		Room();
		Do("key w", "tap loja", "click 120 240", "wait 0.02");
		// With NivelPub at zero, six padlocks are drawn and no button is placed at 225 70, where a
		// hat would be offered.
		Assert.Equal(6, GUI.drawn.Count(c => c.text == "Cadeado"));
		Assert.True(Shows("Label", "Watching Videos"));
		Assert.DoesNotContain(GUI.drawn, c => c.kind == "Button" && c.rect.x == 225 && c.rect.y == 70);
		// By 1.3 s the padlocks have blinked off.
		Do("wait 1.3");
		Assert.DoesNotContain(GUI.drawn, c => c.text == "Cadeado");
		// Clicking at 700 150 turns the page; the padlocks show again and the art changes from
		// ptdfu to ptfu on the next turn.
		Do("click 700 150", "wait 1");
		Assert.True(Shows("DrawTexture", "ptdfu"));
		Assert.Equal(6, GUI.drawn.Count(c => c.text == "Cadeado"));
		Assert.True(Shows("Label", "Unlock Hats"));
		Do("click 700 150", "wait 0.02");
		Assert.True(Shows("DrawTexture", "ptfu"));
	}

	[Fact]
	public void RaisedNivelPubOffersTheFirstHat()
	{
		Room();
		// Set after Room, because NewRun puts every static field back to its initial value.
		LiberarItem.NivelPub = 1;
		Do("key w", "tap loja", "click 120 240", "click 270 110", "wait 0.02");
		Assert.Equal(1, compraveis.chapeu);
		Assert.True(Find("Cum").renderer.enabled);
	}

	[Fact]
	public void AccessoriesShowAndAreKeptAndBowFourHidesWhileEating()
	{
		Room();
		Do("key w", "tap loja", "click 120 100", "click 400 100", "click 120 170", "click 270 200", "wait 0.02");
		Assert.Equal("Edois", Find("gato").renderer.material.mainTexture.name);
		Assert.True(Find("Lquatro").renderer.enabled);
		EndRun();
		Room(keepPrefs: true);
		// After the reload, the texture and the bow come back from the saved prefs.
		Do("key w", "wait 0.02");
		Assert.Equal("Edois", Find("gato").renderer.material.mainTexture.name);
		Assert.True(Find("Lquatro").renderer.enabled);
		// The bow's renderer is off while the eating clip plays.
		Do("tap racao", "wait 4");
		Assert.Equal("A_eat", Clip("gato"));
		Assert.False(Find("Lquatro").renderer.enabled);
	}

	[Fact]
	public void CatTurnsWalksEatsForFiveSecondsAndComesBackToSit()
	{
		Room();
		Do("key w", "tap racao", "wait 0.5");
		// The third argument is the number of decimal places compared, so the yaw only has to
		// round to 270.0.
		Assert.Equal(270, Find("gato").transform.rotation.eulerAngles.y, 1);
		Assert.Equal("A_walk", Clip("gato"));
		Do("wait 3.5");
		Assert.Equal("A_eat", Clip("gato"));
		Assert.Equal(-1.4f, At("gato").x, 1);
		// Still eating 8.5 s after the tap, but walking again one second later.
		Do("wait 4.5");
		Assert.Equal("A_eat", Clip("gato"));
		Do("wait 1");
		Assert.Equal("A_walk", Clip("gato"));
		Do("wait 6");
		Assert.True(IA_gato.sentado);
		Assert.Equal("B_idle", Clip("gato"));
		// Sitting means being within 0.15 of the inicio object.
		Assert.True((At("gato") - At("inicio")).magnitude < 0.15f);
	}

	[Fact]
	public void CatStaysWhereTheSceneSetsItUntilSent()
	{
		NewRun();
		Scenes.Start();
		// Loading level 1 directly skips Room's first wait, so the cat can be moved before any
		// frame runs.
		Runner.Load(1);
		Find("gato").transform.position = new Vector3(1, 0, 1);
		Do("key w", "wait 2");
		Assert.Equal(new Vector3(1, 0, 1), At("gato"));
		Assert.Equal("B_idle", Clip("gato"));
	}

	[Fact]
	public void CatLiesInBedAndSleepsAfterThreeSeconds()
	{
		Room();
		// It reaches the bed and lies idle by 5.6 s, and sleeps 3.2 s later.
		Do("key w", "tap cama", "wait 5.6");
		Assert.Equal("C_idle", Clip("gato"));
		Do("wait 3.2");
		Assert.Equal("C_sleep", Clip("gato"));
	}

	[Fact]
	public void CatCallsAtTheScratcherUntilATapReleasesIt()
	{
		Room();
		Do("key w", "tap arranhador", "wait 7.2");
		Assert.Equal("A_nail_pole_start", Clip("gato"));
		Do("wait 1.5");
		Assert.Equal("A_nail_pole_idle", Clip("gato"));
		// A tap anywhere that sends the cat clears chamou and starts a walk.
		Do("tap racao", "wait 0.5");
		Assert.False(IA_gato.chamou);
		Assert.Equal("A_walk", Clip("gato"));
	}

	[Fact]
	public void FloorTapSendsTheCatRunningThenWalkingThere()
	{
		Room();
		// The floor click makes the cat run at first and then walk for the last stretch to the
		// point.
		Do("key w", "click 300 350", "wait 0.3");
		Assert.Equal("A_run", Clip("gato"));
		Do("wait 1.7");
		Assert.Equal("A_walk", Clip("gato"));
		Do("wait 1");
		Assert.True((At("gato") - FloorPoint(300, 350)).magnitude < 0.05f);
	}

	// While the floor is armed, any tap retargets the walk; planon disarms it.
	[Fact]
	public void PlanonCancelsTheFloorTarget()
	{
		Room();
		Do("key w", "click 300 350", "tap parede", "wait 3");
		Assert.True((At("gato") - FloorPoint(300, 350)).magnitude > 1);
		// The second Room call starts a fresh run before the planon case.
		Room();
		Do("key w", "click 300 350", "tap planon", "tap parede", "wait 3");
		Assert.True((At("gato") - FloorPoint(300, 350)).magnitude < 0.05f);
	}

	static Vector3 FloorPoint(float x, float y)
	{
		// Click coordinates count y from the top, screen space counts it from the bottom; if
		// Screen.height were 480, y 350 would become 130.
		Ray ray = Camera.main.ScreenPointToRay(new Vector3(x, Screen.height - y));
		// The ray meets the ground plane y = 0 through the origin, and the point at that distance
		// is the floor target.
		new Plane(Vector3.up, Vector3.zero).Raycast(ray, out float distance);
		return ray.GetPoint(distance);
	}

	[Fact]
	public void PettingPlaysItsClipForItsTime()
	{
		Room();
		Do("key w", "tap gato", "wait 1.6");
		// Tapping the cat may play either clip, so both are accepted.
		Assert.Contains(Clip("gato"), new[] { "A_play", "B_picks" });
		Do("wait 0.2");
		// Each touch has a fixed time: still playing just before its end, idle 0.2 s later.
		Assert.Equal("B_idle", Clip("gato"));
		Do("tap pata", "wait 3.8");
		Assert.Equal("B_wash", Clip("gato"));
		Do("wait 0.2");
		Assert.Equal("B_idle", Clip("gato"));
		Do("tap orelha", "wait 1.8");
		Assert.Equal("B_picks", Clip("gato"));
		Do("wait 0.2");
		Assert.Equal("B_idle", Clip("gato"));
	}

	[Fact]
	public void BallIsTakenDraggedThrownChasedAndEndsAtTheWall()
	{
		Room();
		Do("key w", "tap bolinha", "wait 0.02");
		Assert.True(Find("capsula").collider.enabled);
		Vector3 start = At("bolinha");
		// The press at 425 210 grabs the ball, and the move drags it more than half a unit to the
		// left.
		Do("press 425 210", "move 330 250", "wait 0.1");
		Assert.Equal("clicado", Find("bolinha").renderer.material.mainTexture.name);
		Vector3 held = At("bolinha");
		Assert.True(held.x < start.x - 0.5f);
		// On release the ball flies away in z, and the cat runs after it.
		Do("release", "wait 0.3");
		Assert.True(At("bolinha").z > held.z + 0.3f);
		Assert.Equal("A_run", Clip("gato"));
		Do("wait 0.6");
		Assert.False(IA_gato.brincarB);
		Assert.False(Find("capsula").collider.enabled);
		// Exact values: any change to frame timing or ball motion changes where it stops against
		// the wall.
		Assert.Equal(new Vector3(-0.4146771f, 0.2248028f, 0.3258123f), At("bolinha"));
	}

	[Fact]
	public void WithoutTheWallTheThrowEndsAfterThreeAndAHalfSecondsAndTheBallReturnsTwoLater()
	{
		Room();
		// With the wall's collider off, nothing stops the ball, so only the timer ends the throw.
		Find("parede").collider.enabled = false;
		Do("key w", "tap bolinha", "wait 3.4");
		Assert.True(Bolinha.pegou);
		Do("wait 0.2");
		Assert.False(IA_gato.brincarB);
		Do("wait 1.8");
		Assert.True(At("bolinha").y < 0);
		Do("wait 0.2");
		// The ball is back at the same resting height that it reaches against the wall in the test
		// above.
		Assert.Equal(0.2248028f, At("bolinha").y);
	}

	[Fact]
	public void CatPlaysWithTheHeldBallWhichThenDrops()
	{
		Room();
		// Pressing the ball without tapping it first makes the cat play with it.
		Do("key w", "press 425 210", "wait 1.6");
		Assert.Equal("A_play", Clip("gato"));
		float y = At("bolinha").y;
		Do("wait 1.2");
		Assert.True(At("bolinha").y < y - 0.1f);
	}

	[Fact]
	public void BallIsNotTakenWhileShopOrStatusIsOpen()
	{
		Room();
		// The click at 60 25 opens the status panel and tap loja opens the shop; the ball is not
		// taken with either open.
		Do("key w", "click 60 25", "tap bolinha");
		Assert.False(Bolinha.pegou);
		Do("tap loja", "tap bolinha");
		Assert.False(Bolinha.pegou);
		Do("tap racao", "wait 1");
		Assert.False(IA_gato.comer);
	}

	[Fact]
	public void CursorFollowsTheHeldPointerWithItsClickedTexture()
	{
		Room();
		Do("key w", "press 100 100", "move 700 400");
		Vector3 screen = Camera.main.WorldToScreenPoint(At("cursor"));
		Assert.Equal(700, screen.x, 0);
		// WorldToScreenPoint counts y from the bottom, which is why the pointer's 400 reads as 80.
		Assert.Equal(80, screen.y, 0);
		Assert.Equal("clicado", Find("cursor").renderer.material.mainTexture.name);
		Do("release");
		Assert.Equal("nclicado", Find("cursor").renderer.material.mainTexture.name);
	}

	[Fact]
	public void EscapeClosesPanelsAndAsksNoKeepsRunningYesQuits()
	{
		Room();
		Do("key w", "tap loja", "key Escape", "wait 0.02");
		Assert.False(Loja.loja);
		Assert.True(Shows("Label", "Exit?"));
		// 550 220 answers no; 250 220 below answers yes.
		Do("click 550 220", "wait 0.02");
		Assert.False(Shows("Label", "Exit?"));
		Assert.False(Runner.Quit);
		Do("click 60 25", "key Escape", "wait 0.02");
		Assert.False(Status.status);
		Do("click 250 220");
		Assert.True(Runner.Quit);
		// NewRun deleted the prefs file, so it exists only because this run wrote it on quitting.
		Assert.True(System.IO.File.Exists(PlayerPrefs.File));
	}
}
