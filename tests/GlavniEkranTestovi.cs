/*
 * Drives the game's main screen through scripted host runs and checks the printed output. Each
 * test builds one command string that begins with Start, hands it to Igra.Igraj and asserts on
 * what the host prints for show commands, sounds and platform calls. Most checks go through Redom,
 * which needs the expected fragments in order and not just present, so a reaction that comes
 * before its trigger also fails. Tests that look at saved files pass their own folder from
 * Igra.NoviFolder.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class GlavniEkranTestovi
{
	/// <summary>
	/// Every script in this class starts this way: wait, tap OKDugme to dismiss the first dialog,
	/// then wait again, so the later commands act on the main screen.
	/// </summary>
	const string Start = "wait 1; tap OKDugme; wait 1; ";

	/// <summary>Each part must show up in the output after the one before it.</summary>
	static void Redom(string izlaz, params string[] delovi)
	{
		int i = 0;
		foreach (string d in delovi) {
			// The search starts at i, just past the previous match, so a fragment found only
			// earlier fails, and two equal fragments need two separate occurrences.
			int j = izlaz.IndexOf(d, i);
			// On failure the message shows only the part of the output that was not yet searched.
			Assert.True(j >= 0, "'" + d + "' nije posle: " + izlaz.Substring(i));
			i = j + d.Length;
		}
	}

	[Fact]
	public void DodirLikaPustaAnimacijeIZvuke()
	{
		// Each row holds one command script, then the fragments it must produce in order, where
		// =N} is the end of the model's ModelAnimacija value in a DedaMraz print.
		string[][] dodiri = {
			new[] { "tap GlavaSredinaColl", "=11}", "GrudvaSplat", "Zvuci11 playing" },
			new[] { "tap GlavaSredinaDoleColl", "=12}", "Zvuci6 playing" },
			new[] { "tap LevaRukaColl", "=32}", "Zvonce", "Zvuci21 playing" },
			new[] { "tap DesnaRukaColl", "=8}", "Zvonce", "Zvuci21 playing" },
			new[] { "tap NogeColl", "=9}", "Zvuci26 playing" },
			new[] { "tap StomakDole", "=13}", "Zvuci9 playing" },
			new[] { "tap Stomak", "=6}", "Zvuci23 playing" },
			new[] { "drag GlavaLevoColl -80 0", "=10}", "Zvuci0 playing" },
			new[] { "drag GlavaDesnoColl 65 0", "=31}", "Zvuci1 playing" },
			new[] { "drag - -150 0", "=15}", "Zvuci25 playing" },
			new[] { "drag - 0 -150", "=14}", "Natpiss", "Zvuci14 playing" },
			new[] { "drag - 0 150", "=7}", "Zvuci13 playing" },
			new[] { "tap Jelka; tap Kamin; tap QQClock; tap Snesko", "=2}", "AmbientZvuci0 playing", "AmbientZvuci3 playing" },
			new[] { "send DedaMraz PocniGlava; wait 0.2; show ZvuciSve; send DedaMraz ZavrshiGlava; wait 0.3", "Zvuci16 playing", "=2}" },
		};
		// Every row gets the same tail: 0.3 s for the reaction, a print of the model and one of
		// the sounds, then 2.5 s of waiting before the next row.
		string komande = Start + string.Concat(dodiri.Select(d => d[0] + "; wait 0.3; show DedaMraz; show ZvuciSve; wait 2.5; "));
		string izlaz = Igra.Igraj(komande);
		// The fragments of all rows are chained into one Redom call, so the rows must also answer
		// in the order they ran.
		Redom(izlaz, dodiri.SelectMany(d => d.Skip(1)).ToArray());
		// The last DedaMraz print comes 0.6 s after ZavrshiGlava, and from there on Zvuci16 must
		// no longer be listed as playing.
		Assert.DoesNotContain("Zvuci16 playing", izlaz.Substring(izlaz.LastIndexOf("DedaMraz anim")));
		Assert.DoesNotContain("Exception", izlaz);
	}

	[Fact]
	public void KratakPotezNePokreceNista()
	{
		// Past a twelfth but not a tenth of the width to the left, short of a twelfth to the right, swipes short of a fifth.
		string izlaz = Igra.Igraj(Start + "wait 3; drag GlavaLevoColl -70 0; drag GlavaDesnoColl 55 0; drag - -140 0; drag - 0 140; wait 0.2; show DedaMraz; show ZvuciSve");
		// With Screen.width at 720, a twelfth is 60, a tenth 72 and a fifth 144 pixels. So -70, 55
		// and 140 stay inside the limits that the first test's -80, 65 and 150 cross, and the
		// model stays at 2.
		Assert.Contains("DedaMraz anim{ModelAnimacija=2}", izlaz);
		Assert.DoesNotContain("playing=Zvuci", izlaz.Substring(izlaz.IndexOf("dole:")));
	}

	[Fact]
	public void PremiumAnimacijeSaRekvizitima()
	{
		string izlaz = Igra.Igraj(Start + "tap DugmeAnim1; wait 0.2; show DedaMraz; wait 2; show DedaMraz; wait 3; show DedaMraz; "
			+ "tap DugmeAnim2; wait 0.2; show DedaMraz; tap DugmeAnim3; wait 0.2; show DedaMraz; tap DugmeAnim4; wait 1; show DedaMraz; "
			+ "tap DugmeAnim5; wait 0.2; show DedaMraz; wait 3.3; show DedaMraz; show ZvuciSve; tap DugmeAnim6; wait 0.2; show DedaMraz; show ZvuciSve");
		// DugmeAnim1 gives animation 16: Poklon becomes visible, then hidden, and the model is
		// back at 2 before Poklon shows again. Buttons 2 to 6 then give 17 to 21, each with its
		// own prop object, and 5 and 6 also play a sound.
		Redom(izlaz, "=16}", "Poklon anim{vidiSe=True}", "otvara", "vidiSe=False", "sklanja", "=2}", "vidiSe=True",
			"=17}", "MlekoKeks", "=18}", "GrudvaGadjanje", "=19}", "Usta", "=20}", "Vatromet", "VatrometNebo", "Zvuci22 playing",
			"=21}", "Gitara", "Zvuci4 playing");
	}

	[Fact]
	public void PozadineIduUkrug()
	{
		string izlaz = Igra.Igraj(Start + "tap DugmePozadina; show 0StandardniEkran; show ZvuciSve; tap DugmePozadina; show 0StandardniEkran; tap DugmePozadina; show 0StandardniEkran");
		// Three taps step the background texture through poz1, poz2 and back to poz0. Zvuci20
		// plays on the first tap, and the first texture prints as 64x64.
		Redom(izlaz, "PozadineDelovi1 material=PozadinaMat texture=poz1 64x64", "Zvuci20 playing",
			"PozadineDelovi2 material=PozadinaMat texture=poz2", "PozadineDelovi0 material=PozadinaMat texture=poz0");
	}

	[Fact]
	public void KoledePevajuRedom()
	{
		string izlaz = Igra.Igraj(Start + "tap DugmeCarols; show CarolsEkran; tap DugmePesmaAktivna; show PadajuciAnim; tap DugmePesma3; show PadajuciAnim; show CarolsEkran; "
			+ "show ImePesme; wait 10.6; show CarolsEkran; show ImePesme; tap DugmeBackCarols; wait 3; show 0StandardniEkran");
		// Opening carols plays Pesma1, and the drop-down turns JesteGore from False to True.
		// Picking song 3 plays Pesma3 and sets its title. 10.6 s later Pesma5 plays with its own
		// title.
		Redom(izlaz, "Pesmica0 playing=Pesma1", "JesteGore=False", "JesteGore=True", "Pesmica2 playing=Pesma3", "ImePesme text=\"Oh, Xmas tree\"",
			"Pesmica4 playing=Pesma5", "ImePesme text=\"Up on a Housetop\"");
		// From the last main-screen print on, after DugmeBackCarols and 3 s: the background button
		// is back, the model sits at 2 just before SlushanjeObjekat, and no Pesmica object is
		// listed.
		string kraj = izlaz.Substring(izlaz.LastIndexOf("0StandardniEkran"));
		Assert.Contains("DugmePozadina", kraj);
		Assert.Contains("ModelAnimacija=2}\n    SlushanjeObjekat", kraj);
		Assert.DoesNotContain("Pesmica", kraj);
	}

	[Fact]
	public void PlesNikadDvaPutaIsti()
	{
		string izlaz = Igra.Igraj(Start + "tap DugmeCarols; show DedaMraz" + string.Concat(Enumerable.Repeat("; tap DugmePesma1; show DedaMraz", 8)));
		// Takes the two characters after each ModelAnimacija= and adds g when a Gitara line stands
		// among that print's objects, so the guitar dance reads 41g. This assumes two-digit
		// animation numbers.
		string[] plesovi = izlaz.Split("DedaMraz anim{ModelAnimacija=").Skip(1).Select(d => d.Substring(0, 2) + (d.Contains("\n  Gitara\n") ? "g" : "")).ToArray();
		// One print on opening carols, plus eight after the taps.
		Assert.Equal(9, plesovi.Length);
		Assert.All(plesovi, p => Assert.Contains(p, new[] { "40", "41g", "42" }));
		// No two prints in a row may show the same dance.
		for (int i = 1; i < plesovi.Length; i++) Assert.NotEqual(plesovi[i - 1], plesovi[i]);
	}

	[Fact]
	public void ViceviSaSmehomIKlizacem()
	{
		string izlaz = Igra.Igraj(Start + "tap DugmeVicevi; tap DugmeVic2; show 0StandardniEkran; wait 0.6; show 0StandardniEkran; wait 0.2; show DedaMraz; show ZvuciSve; wait 2; show DedaMraz; "
			+ "drag PozadinaSlider -300 0; show HolderSlider; tap DugmeDesnoVicevi; show HolderSlider; tap DugmeLevoVicevi; show HolderSlider; "
			+ "drag PozadinaSlider 300 0; drag PozadinaSlider 300 0; show HolderSlider; wait 1; show HolderSlider; key Escape; show 0StandardniEkran");
		// Choosing joke 2 turns its button green and the others white, plays p2 then o2, and makes
		// the model play 6 with Zvuci23 before going back to 2. Each arrow moves the slider holder
		// by one unit in x, from -2.51 to -3.51 and back. Two right drags leave it at 0.15, and a
		// second later it reads -0.17. Escape then returns to the main screen.
		Redom(izlaz, "DugmeVic1 sprite=BeloDugme", "DugmeVic2 sprite=ZelenoDugme", "DugmeVic3 sprite=BeloDugme", "Vic playing=p2", "Vic playing=o2",
			"ModelAnimacija=6,", "Zvuci23 playing", "ModelAnimacija=2,", "HolderSlider pos=(-2.51, 0, 0)", "HolderSlider pos=(-3.51, 0, 0)",
			"HolderSlider pos=(-2.51, 0, 0)", "HolderSlider pos=(0.15, 0, 0)", "HolderSlider pos=(-0.17, 0, 0)", "DugmePozadina");
		// After Escape the joke buttons are no longer printed.
		Assert.DoesNotContain("DugmeVic1", izlaz.Substring(izlaz.LastIndexOf("0StandardniEkran")));
	}

	[Fact]
	public void CestitkaSlikaTekstIDeljenje()
	{
		// dugo is 150 characters, and the card text is expected back with only the first 140.
		string folder = Igra.NoviFolder(), dugo = new string('x', 150);
		string izlaz = Igra.Igraj(Start + "tap DugmeCestitka; wait 0.5; show; type " + dugo + "; show SlikanjeEkran; show; "
			+ "tap DugmeSharePicture; show SlikanjeEkran; wait 1; show SlikanjeEkran; tap DugmeBackSlikanje; show 0StandardniEkran", folder);
		// Screenshots go to folder/TalkingSanta, named Photo0 plus a counter, so the first one is
		// Photo01.png.
		string slike = Path.Combine(folder, "TalkingSanta", "Photo0");
		// 1440x2560 is the 720 by 1280 screen times a superSize of 2, the capture that is shown on
		// the slika object. The default greeting comes before the typed text. Sharing takes a
		// second screenshot, Photo02.png, and passes it to ShareSlike.
		Redom(izlaz, "screenshot " + slike + "1.png", "Zvuci19 playing", "slika material=SlikanaSlika1 texture= 1440x2560 scale=(5.63, 10, 0.1)",
			"textfield \"Merry Christmas and a Happy New Year!\"", "textfield \"" + new string('x', 140) + "\"",
			"SlikanjeEkran\n  slika", "screenshot " + slike + "2.png", "android: ShareSlike(" + slike + "2.png)", "DugmeSharePicture", "DugmePozadina");
		// The card button is never listed between the first screenshot and the first textfield
		// print.
		Assert.DoesNotContain("DugmeCestitka", izlaz.Substring(izlaz.IndexOf("screenshot"), izlaz.IndexOf("textfield") - izlaz.IndexOf("screenshot")));
	}

	[Fact]
	public void CestitkaNePrepisujePostojecuSliku()
	{
		// Photo01 and Photo02 already exist, so the two screenshots of this run have to take 03
		// and 04.
		string folder = Igra.NoviFolder(), slike = Path.Combine(folder, "TalkingSanta");
		Directory.CreateDirectory(slike);
		File.WriteAllText(Path.Combine(slike, "Photo01.png"), "moja");
		File.WriteAllText(Path.Combine(slike, "Photo02.png"), "moja");
		string izlaz = Igra.Igraj(Start + "tap DugmeCestitka; wait 0.5; tap DugmeSharePicture; wait 1; prefs", folder);
		// The file that was already there keeps its content.
		Assert.Equal("moja", File.ReadAllText(Path.Combine(slike, "Photo01.png")));
		// The counter saved under brojka ends at 4.
		Redom(izlaz, "Photo03.png", "ShareSlike(" + Path.Combine(slike, "Photo04.png"), "brojka=4");
	}

	[Fact]
	public void SnimanjeKlipaSaNaslovom()
	{
		string izlaz = Igra.Igraj(Start + "show RecordDugme; tap RecordDugme; show recordIco; tap RecordDugme; show recordIco; "
			+ "send Komunikacija PromeniJezik Srpski; wait 1; tap RecordDugme; tap RecordDugme");
		// Each RecordDugme pair starts Everyplay recording, disables resume, stops, sets a title
		// and opens sharing. The first title is in English; after switching to Serbian the title
		// is a fixed Serbian one.
		Redom(izlaz, "RecordDugme", "Everyplay: StartRecording", "snima=True", "android: OnemoguciResume(igra)", "Everyplay: StopRecording",
			"Everyplay: SetMetadata Santa = ", "Everyplay: ShowSharingModal", "snima=False",
			"StartRecording", "StopRecording", "SetMetadata Santa = Moj video sa Deda Mrazom!");
		// The English title may be any of four openings, so the check passes if any one of them
		// follows the metadata prefix.
		Assert.Contains(new[] { "Make a unique Xmas card", "Merry Christmas and Happy", "Santa Claus is one", "This Santa repeats" },
			n => izlaz.Contains("SetMetadata Santa = " + n));
	}

	[Fact]
	public void KovcegOdDrugogPokretanjaDoOdgledanogVidea()
	{
		string folder = Igra.NoviFolder();
		// A first launch in a fresh folder never checks for the video chest.
		Assert.DoesNotContain("ProveriVideokovceg", Igra.Igraj(Start + "wait 2", folder));
		// The second launch in the same folder does check. ima shows KovcegDuggme and nema hides
		// it. Tapping it plays a video ad, and after a full viewing the chest is gone.
		string izlaz = Igra.Igraj("wait 1.2; send Komunikacija ProverioReklame ima; show StandardEkran; send Komunikacija ProverioReklame nema; show StandardEkran; "
			+ "send Komunikacija ProverioReklame ima; tap KovcegDuggme; send Komunikacija OdgledaoCeoVideo da; show StandardEkran", folder);
		Redom(izlaz, "android: ProveriVideokovceg", "KovcegDuggme", "RecordDugme", "DugmePozadina", "android: OnemoguciResume",
			"android: PustiVideoReklame", "DugmePozadina");
		// The chest is printed with a position only once, in the show after the first ima.
		Assert.Single(Regex.Matches(izlaz, "KovcegDuggme pos"));
		// Once the whole video has been watched, later launches no longer check.
		Assert.DoesNotContain("ProveriVideokovceg", Igra.Igraj("wait 2", folder));
	}

	[Fact]
	public void PreciceIzUputstvaOtvarajuGlavniEkran()
	{
		// Settings Dugme6 opens the screen whose shortcut buttons are tested here.
		const string Uputstvo = "tap DugmeSettings; tap Dugme6; ";
		string izlaz = Igra.Igraj(Start + Uputstvo + "tap DugmePozadina; show PozadineDelovi1; " + Uputstvo + "tap DugmeCarols; show CarolsEkran; key Escape; "
			+ Uputstvo + "tap DugmeCards; wait 0.5; show SlikanjeEkran; key Escape; " + Uputstvo + "tap DugmeVicevi; show ViceviEkran; key Escape; "
			+ Uputstvo + "tap DugmeX; show SettingsAndroid; key Escape; show 0StandardniEkran; " + Uputstvo + "tap DugmeGames; show MiniGamesEkran");
		// Each shortcut opens its feature, and Escape leads back. In order: background 1, carol 1,
		// the card screenshot, jokes, the DugmeX settings screen, the main screen, then the games
		// menu.
		Redom(izlaz, "PozadineDelovi1 material=PozadinaMat texture=poz1", "Pesmica0 playing=Pesma1", "screenshot", "SlikanjeEkran\n  DugmiciSlikanje",
			"ViceviEkran\n  DugmeBackVicevi", "SettingsAndroid", "StandardEkran\n    DugmePozadina", "PozadineDelovi1 material", "MiniGamesEkran");
	}
}
