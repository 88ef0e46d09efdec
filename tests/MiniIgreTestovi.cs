/*
 * Plays the mini-games from the games menu and checks pause, restart, quit, game over, ad
 * handling, instruction screens, effects and language-specific text through show prints. Meni gets
 * past the first dialog and opens the games menu before each script. Unlike the menu tests,
 * Prikazi here keeps the text before the first show as element 0.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>The mini-games (levels 3-9), each played from the games menu.</summary>
public class MiniIgreTestovi
{
	const string Meni = "wait 1; tap OKDugme; wait 1; tap DugmeGames; wait 1; ";
	const string UkupnoArapski = "\uFE94\uFEF4\uFEE0\uFEDC\uFEDF\uFE8D \uFE94\uFEA0\uFEF4\uFE98\uFEE8\uFEDF\uFE8D";

	/// <summary>What each show printed (and the lines after it), in order from 1.</summary>
	static string[] Prikazi(string izlaz) { return izlaz.Split("\nKomunikacija\n"); }

	[Fact]
	public void PauzaNastavljaPonavljaIIzlazi()
	{
		// Skok, opened by Igrica3, and WatchOut, opened by Igrica1, each go through pause, resume,
		// Escape while paused, restart and quit.
		string izlaz = Igra.Igraj(Meni + "tap Igrica3; tap PauzaDugme; wait 1; show; tap Resume; wait 0.1; show; tap PauzaDugme; key Escape; show; " +
			"tap PauzaDugme; tap Restart; wait 0.1; tap PauzaDugme; tap Quit; wait 0.1; show; wait 0.4; show; " +
			"tap Igrica1; tap PauzaDugme; tap Resume; show; tap PauzaDugme; key Escape; show; " +
			"tap PauzaDugme; tap Restart; wait 0.1; tap PauzaDugme; tap Quit; show; wait 0.5; show");
		string[] s = Prikazi(izlaz);
		// While paused no HUD is printed, and Zvezdica is still there.
		Assert.Contains("\nPauzaEkran\n", s[1]);
		Assert.DoesNotContain("\nHUD\n", s[1]);
		Assert.Contains("\nZvezdica", s[1]);
		// After Resume, or Escape while paused, the HUD is back and the pause screen is gone.
		foreach (int i in new[] { 2, 3, 6, 7 }) {
			Assert.Contains("\nHUD\n", s[i]);
			Assert.DoesNotContain("\nPauzaEkran\n", s[i]);
		}
		// Restart reloads the level, so each game loads twice.
		Assert.Equal(2, Igra.Broj(izlaz, "level 3 Skok"));
		Assert.Equal(2, Igra.Broj(izlaz, "level 5 WatchOut"));
		Assert.Contains("\nMiniGamesEkran\n", s[4]);
		// Right after Quit the games menu still lists Loader; 0.4 s later it is gone.
		Assert.Contains("\n  Loader\n", s[4]);
		Assert.DoesNotContain("\n  Loader\n", s[5]);
		// Just after WatchOut's Quit, Crno and Loader print as roots, before the games menu
		// appears.
		Assert.Contains("\nCrno\n", s[8]);
		Assert.Contains("\nLoader\n", s[8]);
		Assert.Contains("\nMiniGamesEkran\n", s[9]);
	}

	[Fact]
	public void NazadSaReklamomSamoSklanjaReklamu()
	{
		string izlaz = Igra.Igraj(Meni + "tap Igrica4; send Komunikacija ChartboostPrikazan x; tap PauzaDugme; key Escape; show; " +
			"tap Resume; send Kontrola KrajJedne; key Escape; wait 0.1; show");
		string[] s = Prikazi(izlaz);
		// Two Escapes with the ad up give two SkloniChartboost calls and close nothing else. The
		// pause screen stays, and after KrajJedne the end screen stays without level 2 loading.
		Assert.Equal(2, Igra.Broj(izlaz, "android: SkloniChartboost(igra)"));
		Assert.Contains("\nPauzaEkran\n", s[1]);
		Assert.Contains("\nKrajIgrice\n", s[2]);
		Assert.DoesNotContain("level 2 Glavni", s[2]);
	}

	[Fact]
	public void KrajIgricePrijavljujeIVraca()
	{
		string izlaz = Igra.Igraj(Meni + "tap Igrica3; send Opet OnTriggerEnter Skakac; wait 0.4; show; wait 0.1; tap LeaderBoardSve; " +
			"tap Restart; wait 0.1; send Skakac Hop; wait 0.5; key Escape; wait 0.1; show; " +
			"tap Igrica3; send Skakac Hop; wait 0.5; tap Quit; wait 0.1; show");
		string[] s = Prikazi(izlaz);
		Assert.Contains("\nKrajIgrice\n", s[1]);
		Assert.DoesNotContain("\nHUD\n", s[1]);
		// The game ends three times, once through the Opet trigger and twice through Hop and
		// waiting, yet the end-of-game ad is requested only twice.
		Assert.Equal(3, Igra.Broj(izlaz, "android: FlurryDogadjaj(KrajIgrice:Skok)"));
		Assert.Equal(2, Igra.Broj(izlaz, "android: Reklame(KrajMiniIgrice)"));
		// The end screen is printed before the ad request.
		Assert.True(izlaz.IndexOf("\nKrajIgrice\n") < izlaz.IndexOf("Reklame(KrajMiniIgrice)"));
		// LeaderBoardSve asks for LEADERBOARD_ID_1, which appears in the text after the first
		// show.
		Assert.Contains("LEADERBOARD_ID_1", s[1]);
		Assert.Equal(3, Igra.Broj(izlaz, "level 3 Skok"));
		Assert.Contains("\nMiniGamesEkran\n", s[2]);
		Assert.Contains("\nMiniGamesEkran\n", s[3]);
	}

	[Fact]
	public void VelikiUTriggeruZavrsavaIgru()
	{
		string[] s = Prikazi(Igra.Igraj(Meni + "tap Igrica1; tap -; tap -; tap -; tap -; send Mali OnTriggerEnter Pahulja; show; " +
			"send Mali OnTriggerEnter Veliki; show; tap Restart; wait 0.1; tap -; tap PauzaDugme; send Kontrola Poginuo; tap Resume; tap PauzaDugme; show; " +
			"tap Restart; wait 0.1; tap -; tap PauzaDugme; show"));
		// Four taps pass the WatchOut instructions. A Pahulja trigger leaves Mali in play. A
		// Veliki trigger ends the game with an explosion at y -3.5 and removes Mali and Sprajt.
		// After Poginuo the pause button no longer opens the pause screen, but after a restart it
		// does.
		Assert.Contains("\n  Mali\n", s[1]);
		Assert.DoesNotContain("\nKrajIgrice\n", s[1]);
		Assert.Contains("\nKrajIgrice\n", s[2]);
		Assert.Contains("\n  Efekat\n", s[2]);
		Assert.Contains("\n  Eksplozija pos=(0, -3.5, 0)\n", s[2]);
		Assert.DoesNotContain("\n  Mali\n", s[2]);
		Assert.DoesNotContain("\n  Sprajt\n", s[2]);
		Assert.Contains("\nHUD\n", s[3]);
		Assert.DoesNotContain("\nPauzaEkran\n", s[3]);
		Assert.Contains("\nPauzaEkran\n", s[4]);
	}

	[Fact]
	public void UputstvoWatchOutVodiDoIgre()
	{
		string folder = Igra.NoviFolder();
		// In a fresh folder four instruction steps come one per tap before Kontrola appears. A
		// later launch in the same folder shows only the Tap step.
		string[] s = Prikazi(Igra.Igraj(Meni + "tap Igrica1; show; tap -; show; tap -; show; tap -; show; tap -; show", folder));
		string[] uputstva = { "Sredina", "Desno", "Levo", "Tap" };
		for (int i = 0; i < 4; i++) {
			Assert.Contains("\n  " + uputstva[i] + "\n", s[i + 1]);
			Assert.DoesNotContain("\nKontrola\n", s[i + 1]);
		}
		Assert.Contains("\nKontrola\n", s[5]);
		Assert.DoesNotContain("\nObjasnjenje\n", s[5]);
		s = Prikazi(Igra.Igraj("wait 1; tap DugmeGames; wait 1; tap Igrica1; wait 0.1; show; tap -; show", folder));
		Assert.Contains("\n  Tap\n", s[1]);
		Assert.Contains("\nKontrola\n", s[2]);
	}

	[Fact]
	public void BojePozadineIPreprekaSePretapaju()
	{
		string izlaz = Igra.Igraj(Meni + "tap Igrica5; send Boje PromeniBojuPozadine 1; wait 0.5; show; wait 0.6; show; " +
			string.Concat(Enumerable.Repeat("send Boje PromeniBojuPozadine 1; ", 23)) + "wait 1.1; show");
		string[] s = Prikazi(izlaz);
		// Five objects print the same colour at each point: after 0.5 s, then 0.6 s later, then
		// after 23 more changes and 1.1 s.
		Assert.Equal(5, Igra.Broj(s[1], "RGBA(0.061, 0.5, 0.939, 1)"));
		Assert.Equal(5, Igra.Broj(s[2], "RGBA(0.083, 0.5, 0.917, 1)"));
		Assert.Equal(5, Igra.Broj(s[3], "RGBA(0.042, 0.5, 0.958, 1)"));
	}

	[Fact]
	public void DeoKojiOdeDoleVracaSeGore()
	{
		string izlaz = Igra.Igraj(Meni + "tap Igrica3; send Deo2 OnBecameInvisible; send Deo0 OnBecameInvisible; show");
		// The two parts reported invisible have their backgrounds moved up, to y 20 and 10.
		Assert.Contains("\nPozadina0 pos=(0, 20, 1)\n", izlaz);
		Assert.Contains("\nPozadina2 pos=(0, 10, 1)\n", izlaz);
	}

	[Fact]
	public void ZvezdicaPokloniEfekatIDugmad()
	{
		string[] s = Prikazi(Igra.Igraj(Meni + "tap Igrica3; wait 0.5; show; wait 0.4; show"));
		// After 0.5 s the star sits at (0, 1, 0) with exactly one Poklon child, and by 0.9 s it is
		// gone. WatchOut then places LevaStrana and sets its left button's position value.
		Assert.Contains("\nZvezdica pos=(0, 1, 0)\n", s[1]);
		Assert.Single(Regex.Matches(s[1], @"\n  Poklon\d"));
		Assert.DoesNotContain("\nZvezdica", s[2]);
		string izlaz = Igra.Igraj(Meni + "tap Igrica1; show");
		Assert.Contains("\nLevaStrana pos=(7.19, -4, 0)\n", izlaz);
		Assert.Contains("\n  DugmeLevo anim{Pozicija=-2.5}", izlaz);
	}

	[Fact]
	public void JellyStatsIThemes()
	{
		string[] s = Prikazi(Igra.Igraj(Meni + "tap IgricaJelly; wait 0.1; show; tap Stats; show; tap Themes; show; key Escape; wait 0.1; show"));
		Assert.Contains("\n  Manager\n", s[1]);
		for (int i = 0; i < 3; i++)
			Assert.Equal(new[] { "1", "0", "2" }[i], string.Concat(Regex.Matches(s[i + 1], @"\n  Ekrani(\d)\n").Select(m => m.Groups[1].Value)));
		Assert.Contains("\nMiniGamesEkran\n", s[4]);
	}

	[Fact]
	public void TekstoviIgricaNaJeziku()
	{
		string igrice = string.Concat(new[] { "Igrica3", "Igrica5", "Igrica1", "IgricaIksOks" }.Select(i =>
			"tap " + i + "; wait 0.1; show; tap PauzaDugme; tap Quit; wait 0.5; "));
		string izlaz = Igra.Igraj("wait 1; send Komunikacija PromeniJezik Tajlandski; wait 1; tap DugmeGames; wait 1; " + igrice +
			"send Komunikacija PromeniJezik Arapski; wait 1; tap DugmeGames; wait 1; " + igrice);
		string tai = izlaz.Substring(0, izlaz.LastIndexOf("level 3 Skok")), arapski = izlaz.Substring(tai.Length);
		// In the Thai pass the labels use two font names, thaiFont 21 times and taiFont 9 times,
		// and the given label appears three times. The Arabic pass uses neither Thai font.
		Assert.Equal(21, Igra.Broj(tai, "font=thaiFont"));
		Assert.Equal(9, Igra.Broj(tai, "font=taiFont"));
		Assert.Equal(3, Igra.Broj(tai, "text=\"\u0E04\u0E30\u0E41\u0E19\u0E19\u0E23\u0E27\u0E21\" font=thaiFont"));
		Assert.Equal(3, Igra.Broj(arapski, "text=\"" + UkupnoArapski + "\" font=Normalan"));
		Assert.Contains("text=\"\uFEED\uFE83 \uFEB2\uFEDB\uFE87\" font=ObicanFont", arapski);
		Assert.Equal(0, Igra.Broj(arapski, "font=thaiFont") + Igra.Broj(arapski, "font=taiFont"));
	}

	[Fact]
	public void ArapskiTekstSePopravljaNaPocetku()
	{
		string izlaz = Igra.Igraj(Meni + "tap IgricaIksOks; wait 0.1; show");
		// Right after the IksOks game starts, its Arabic title and text print already in the given
		// form.
		Assert.Contains("\nNaslovArapski text=\"\uFEE1\uFEFC\uFEB3\"\n", izlaz);
		Assert.Contains("\nTekstArapski text=\"\uFEE1\uFEFC\uFEB3\"\n", izlaz);
	}
}
