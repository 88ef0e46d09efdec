/*
 * Tests moving between menu screens, the back key, rating prompts, settings, the contact screen,
 * the games menu and the tutorial, all through host runs. Pocetni gets past the first dialog, and
 * Podesavanja also opens settings. Prikazi drops the text before the first show, so p[0] is the
 * first show plus whatever is printed up to the next one. Some tests share a folder between runs
 * to check what is saved across launches.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class MeniTestovi
{
	const string Pocetni = "wait 1; tap OKDugme; wait 1; ", Podesavanja = Pocetni + "tap DugmeSettings; wait 0.5; ";

	/// <summary>What each `show` printed, in order (each starts at the first root object).</summary>
	static string[] Prikazi(string izlaz) { return izlaz.Split("\nKomunikacija\n").Skip(1).ToArray(); }

	[Fact]
	public void NazadIDugmadVodeIzmedjuEkranaMenija()
	{
		string izlaz = Igra.Igraj(Podesavanja + "tap Dugme1; key Escape; tap Dugme5; key Escape; tap Dugme6; key Escape; " +
			"tap DugmeX; tap DugmeGames; key Escape; tap DugmeSettings; key Escape; show");
		Assert.Equal(5, Igra.Broj(izlaz, "proverio google:"));
		Assert.Equal(1, Igra.Broj(izlaz, "android: ProveriDownload()"));
		Assert.DoesNotContain("android: Facebook", izlaz);
		// After the last Escape, the final show is back on the main screen.
		Assert.Contains("\n0StandardniEkran\n", Prikazi(izlaz)[0]);
	}

	[Fact]
	public void NazadNaPocetnomZatvaraDeloveIGasiIgru()
	{
		string izlaz = Igra.Igraj(Pocetni + "tap DugmeCarols; key Escape; tap DugmeVicevi; show; key Escape; " +
			"tap DugmeCestitka; wait 2; show; key Escape; show; key Escape; wait 1; show");
		string[] p = Prikazi(izlaz);
		// Opening carols starts song 1.
		Assert.Contains("pusta pesmu: 1", izlaz);
		Assert.Contains("\n  ViceviEkran\n", p[0]);
		Assert.Contains("\n  SlikanjeEkran\n", p[1]);
		Assert.Contains("\n  StandardEkran\n", p[2]);
		// Escape on the main screen quits, and the host prints nothing after that. So the last
		// wait and show add no output, and p has only three entries.
		Assert.EndsWith("Quit\n", izlaz);
	}

	[Fact]
	public void DokJeReklamaNazadJeSamoSklanja()
	{
		// There is no OKDugme tap, so the explanation screen is still up while the ad shows.
		string izlaz = Igra.Igraj("wait 1; send Komunikacija ChartboostPrikazan x; key Escape; show; " +
			"send Komunikacija ChartboostSklonjen x; key Escape; show");
		string[] p = Prikazi(izlaz);
		// Escape during the ad only hides it: one SkloniChartboost call, with ChartboostColl and
		// the explanation screen still printed. Once the ad reports closed, Escape leaves the
		// explanation for the main screen.
		Assert.Equal(1, Igra.Broj(izlaz, "android: SkloniChartboost(igra)"));
		Assert.StartsWith("  ChartboostColl\n", p[0]);
		Assert.Contains("\nObjashnjenjeEkran\n", p[0]);
		Assert.DoesNotContain("ChartboostColl", p[1]);
		Assert.Contains("\n0StandardniEkran\n", p[1]);
	}

	[Fact]
	public void BezZvukaObjashnjenjeVodiNaVolume()
	{
		// With NemaVolume sent, OK leads to the volume screen and stores PrikazaoVolume. Tapping
		// VolumePozadina then returns to the main screen.
		string izlaz = Igra.Igraj("wait 1; send Komunikacija NemaVolume x; tap OKDugme; wait 0.1; show; prefs; tap VolumePozadina; show");
		string[] p = Prikazi(izlaz);
		Assert.Contains("\nVolumeEkran\n", p[0]);
		Assert.Contains("PrikazaoVolume=", izlaz);
		Assert.Contains("\n0StandardniEkran\n", p[1]);
	}

	[Fact]
	public void OcenaNaCetvrtomPokretanju()
	{
		string f = Igra.NoviFolder(), g = Igra.NoviFolder();
		// Three short runs make the next launch the fourth. Copying the saved prefs to g gives a
		// second folder at the same point, so both answers to the rating prompt start alike.
		for (int i = 0; i < 3; i++) Igra.Igraj("wait 0.2", f);
		File.Copy(Path.Combine(f, "PlayerPrefs.txt"), Path.Combine(g, "PlayerPrefs.txt"));
		string srecan = Igra.Igraj("wait 1; tap DugmeHappy; show; tap DugmeYes; show", f);
		string nazad = Igra.Igraj("wait 1; show; key Escape; show", g);
		// Happy then Yes opens Rate2Ekran and calls Rate without an ad. Escape on Rate1Ekran shows
		// the Rate ad instead. Both paths end on the main screen.
		Assert.Contains("\nRate2Ekran\n", Prikazi(srecan)[0]);
		Assert.Contains("android: Rate(Rate)", srecan);
		Assert.DoesNotContain("Reklame(Rate)", srecan);
		Assert.Contains("\n0StandardniEkran\n", Prikazi(srecan)[1]);
		Assert.Contains("\nRate1Ekran\n", Prikazi(nazad)[0]);
		Assert.Contains("android: Reklame(Rate)", nazad);
		Assert.Contains("\n0StandardniEkran\n", Prikazi(nazad)[1]);
	}

	[Fact]
	public void PodesavanjaMenjajuJezikIPrijavu()
	{
		string izlaz = Igra.Igraj(Podesavanja + "show; tap Dugme3; show; prefs; tap Dugme7; show; tap Dugme7; show; tap Dugme4; tap Dugme2; wait 0.2");
		string[] p = Prikazi(izlaz);
		// Dugme3 moves English to French and saves jezik=Francuski. Dugme7 toggles between the
		// sign-in and sign-out buttons. Dugme4 asks for more games, and Dugme2 ends the run by
		// loading the tutorial.
		Assert.Contains("  SignInDugme\n  ImeJezika text=\"English\"\n  IkoniceJezici0\n", p[0]);
		Assert.Contains("  ImeJezika text=\"Français\"\n  IkoniceJezici1\n", p[1]);
		Assert.Contains("Tekstovi0 text=\"Accueil\"", p[1]);
		Assert.Contains("jezik=Francuski", izlaz);
		Assert.Contains("  SignOutDugme\n", p[2]);
		Assert.Contains("  SignInDugme\n", p[3]);
		Assert.Contains("GooglePlay: signed out", izlaz);
		Assert.Contains("android: MoreGames()", izlaz);
		Assert.EndsWith("level 1 Tutorijal\n", izlaz);
	}

	[Fact]
	public void JezikSeVrtiUKrugIArapskiSeOblikuje()
	{
		string izlaz = Igra.Igraj("wait 1; send Komunikacija PromeniJezik Poljski; wait 1; tap DugmeSettings; show; tap Dugme3; show; " +
			string.Concat(Enumerable.Repeat("tap Dugme3; ", 6)) + "show");
		string[] p = Prikazi(izlaz);
		// The language cycle wraps: Polish, icon 18, goes to English, icon 0, and six more taps
		// reach icon 6.
		Assert.Contains("  ImeJezika text=\"Polski\"\n  IkoniceJezici18\n", p[0]);
		Assert.Contains("  ImeJezika text=\"English\"\n  IkoniceJezici0\n", p[1]);
		Assert.Contains("  ImeJezika text=\"\uFE94\uFEF4\uFE91\uFEAE\uFECC\uFEDF\uFE8D\"\n  IkoniceJezici6\n", p[2]);
	}

	[Fact]
	public void KontaktIZasluge()
	{
		string izlaz = Igra.Igraj(Podesavanja + "tap Dugme1; tap Dugme1; tap Dugme2; tap Dugme3; tap Dugme4; tap Dugme5; tap DugmeX; " +
			"tap Dugme5; show; tap OKDugme; show");
		// Inside the contact screen opened by Dugme1, buttons 1 to 5 call Facebook, Twitter,
		// Share, Mail and Rate in that order. DugmeX goes back, Dugme5 in settings opens credits,
		// and OK returns to settings.
		Assert.Contains("android: Facebook(aaa)\ntweet\nandroid: Twitter(aaa)\nshare\nandroid: Share(aaa)\nmail\nandroid: Mail(aaa)\nrate\nandroid: Rate(aaa)", izlaz);
		Assert.Contains("\nCreditsEkran\n", Prikazi(izlaz)[0]);
		Assert.Contains("\nSettingsAndroid\n", Prikazi(izlaz)[1]);
	}

	[Fact]
	public void KratakDodirNaIgricuUcitavaNjenNivo()
	{
		Assert.Contains("\nlevel 7 ", Igra.Igraj(Pocetni + "tap DugmeGames; tap Igrica2; wait 0.1"));
	}

	[Fact]
	public void MeniIgaraSkrolujeOtvaraAplikacijeIPrijavljujeSeJednom()
	{
		string izlaz = Igra.Igraj(Pocetni + "tap DugmeGames; drag Igrica1 0 0; tap Igrica6; drag - 0 -300; show; drag - 0 2000; drag - 0 2000; drag - 0 2000; show; " +
			"tap DugmeX; tap DugmeGames; prefs; tap DugmeX; show");
		string[] p = Prikazi(izlaz);
		// Opening the games menu twice logs in to Google only once, and brojLogovanja is saved as
		// 1.
		Assert.Equal(1, Igra.Broj(izlaz, "zovem google log in"));
		Assert.Contains("brojLogovanja=1", izlaz);
		// A drag by -300 scrolls the holder to y 0.65. After three 2000-pixel drags it rests at
		// 5.58.
		Assert.Contains("  HolderSlider pos=(0, 0.65, 0)\n", p[0]);
		Assert.Contains("  HolderSlider pos=(0, 5.58, 0)\n", p[1]);
		// A drag on Igrica1 without movement does not start its level 5, while a tap on Igrica6
		// opens the Pig app.
		Assert.Contains("android: OtvoriIgricu(Pig)", izlaz);
		Assert.DoesNotContain("level 5", izlaz);
		Assert.Contains("\n0StandardniEkran\n", p[2]);
	}

	[Fact]
	public void IkoniceZaPreuzimanjePoOdgovoruAktivnosti()
	{
		string izlaz = Igra.Igraj(Pocetni + "tap DugmeGames; pause; resume; send MiniGamesEkran PodesiIkonice iiaaiiaaii; show");
		Assert.Equal(2, Igra.Broj(izlaz, "android: ProveriDownload()"));
		// Pause and resume run the download check again, giving two calls. In iiaaiiaaii the a
		// characters stand at positions 2, 3, 6 and 7, the DecaIkonice indexes that get printed.
		Assert.Equal("2367", string.Concat(System.Text.RegularExpressions.Regex.Matches(izlaz, @"\n  DecaIkonice(\d)").Select(m => m.Groups[1].Value)));
	}

	[Fact]
	public void PrijavaSePamtiMedjuPokretanjima()
	{
		string f = Igra.NoviFolder();
		Igra.Igraj(Podesavanja + "tap Dugme7", f);
		string drugo = Igra.Igraj("wait 1; tap DugmeSettings; wait 0.2; tap Dugme7", f);
		string trece = Igra.Igraj("wait 1", f);
		// The sign-in from the first run is restored on the second launch before level 2 loads.
		// That run's Dugme7 signs out, so the third launch does not sign in.
		Assert.Contains("GooglePlay: signed in", drugo.Substring(0, drugo.IndexOf("level 2")));
		Assert.Contains("proverio google: logovan", drugo);
		Assert.DoesNotContain("signed in", trece);
	}

	[Fact]
	public void DostignuceOdPedesetogIgranjaISamoPrijavljenom()
	{
		string izlaz = Igra.Igraj("wait 1; send GooglePlay ShowLeaderBoard 2; " + string.Concat(Enumerable.Repeat("send GooglePlay PovecajJump; ", 50)) +
			"tap OKDugme; tap DugmeSettings; tap Dugme7; send GooglePlay PovecajJump; prefs");
		// Showing a leaderboard signs in first, and argument 2 asks for LEADERBOARD_ID_3.
		Assert.Contains("GooglePlay: signed in\nandroid: OnemoguciResume(igra)\nGooglePlay: leaderboard LEADERBOARD_ID_3", izlaz);
		// The achievement is reported when the jump count reaches 50. After Dugme7 signs out, the
		// 51st jump reports nothing, and brojJump is saved as 51.
		Assert.Contains("brojPaljenjajump 49\nbrojPaljenjajump 50\nGooglePlay: achievement ACHIEVEMENT_ID_2 100\n", izlaz);
		Assert.Equal(1, Igra.Broj(izlaz, "achievement"));
		Assert.Contains("brojJump=51", izlaz);
	}

	[Fact]
	public void TutorijalKorakPoKorak()
	{
		string izlaz = Igra.Igraj(Podesavanja + "tap Dugme2; wait 0.5; drag GlavaLevoColl -100 0; tap LevaRukaColl; drag - -300 0; show; " +
			"tap GlavaSredinaDoleColl; show; wait 2.1; show; drag GlavaDesnoColl 100 0; show; wait 1.1; show; tap LevaRukaColl; show; wait 1.6; show; " +
			"drag Stomak -300 0; show; wait 4.6");
		string[] p = Prikazi(izlaz);
		// The gestures before the first show are the wrong ones, so the model stays at 2 with hand
		// hint 1. Each right gesture plays its animation (12, 31, 32, 15), then the model returns
		// to 2 with the hand hint moved on to 2, 3 and 4.
		string[] koraci = { "2}\n  Ruka anim{Animacija=1}", "12}", "2}\n  Ruka anim{Animacija=2}", "31}", "2}\n  Ruka anim{Animacija=3}",
			"32}", "2}\n  Ruka anim{Animacija=4}", "15}" };
		for (int i = 0; i < koraci.Length; i++) Assert.Contains("  ModelAnim anim{ModelAnimacija=" + koraci[i] + "\n", p[i]);
		Assert.Contains("  Zvuci6 playing", p[1]);
		Assert.Contains("  Zvuci1 playing", p[3]);
		Assert.Contains("  Zvuci21 playing", p[5]);
		Assert.Contains("\n  Zvono", p[5]);
		Assert.Contains("  Zvuci25 playing", p[7]);
		// After the last step the Tutorijal object is still listed. Level 2 loads once at launch
		// and once when the tutorial ends.
		Assert.Contains("\nTutorijal\n", p[7]);
		Assert.Equal(2, Igra.Broj(izlaz, "level 2 Glavni"));
	}

	[Fact]
	public void TutorijalNaJezikuIPreskakanje()
	{
		string izlaz = Igra.Igraj(Podesavanja + "tap Dugme3; tap Dugme2; wait 0.2; show; tap SkipDugme; wait 0.2; " +
			"tap DugmeSettings; tap Dugme2; wait 0.2; key Escape; wait 0.2");
		// In French the skip label reads Passer. Both Skip and Escape leave the tutorial, adding
		// to the level 2 load from launch.
		Assert.Contains("  SkipText text=\"Passer\"", Prikazi(izlaz)[0]);
		Assert.Equal(2, Igra.Broj(izlaz, "level 1 Tutorijal"));
		Assert.Equal(3, Igra.Broj(izlaz, "level 2 Glavni"));
	}
}
