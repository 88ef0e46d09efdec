/*
 * Checks which screen the game shows on each launch when several launches share one folder, and
 * how messages sent through Komunikacija or KontrolaSve change that choice. Each test passes a
 * command script to Igra.Igraj and reads the returned text. Ekran reduces that text to the screens
 * listed by the last show, so a test can compare it with a single name.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class PokretanjeTestovi
{
	/// <summary>
	/// Ekran keeps only names in this list, so a screen missing here never shows up in its result.
	/// </summary>
	static readonly string[] Ekrani = { "0StandardniEkran", "SettingsAndroid", "ContactEkran", "CreditsEkran", "PrazanEkran", "Rate1Ekran",
		"Rate2Ekran", "ObjashnjenjeEkran", "NemaMikrofonEkran", "HowToEkran", "MiniGamesEkran", "VolumeEkran" };

	/// <summary>The screens that the last show found active.</summary>
	static string Ekran(string izlaz)
	{
		// A run without a show has no header here, so LastIndexOf gives -1 and Substring throws.
		string poslednji = izlaz.Substring(izlaz.LastIndexOf("\nKomunikacija\n"));
		// With Multiline, ^\S+ takes the first word of each line and skips indented lines. Names
		// keep their output order and are joined by commas, so "A,B" would fail an equality check
		// against "A".
		return string.Join(",", Regex.Matches(poslednji, @"^\S+", RegexOptions.Multiline).Select(m => m.Value).Where(Ekrani.Contains));
	}

	[Fact]
	public void PokretanjaBirajuEkran()
	{
		string folder = Igra.NoviFolder();
		string prvo = Igra.Igraj("wait 1; show; prefs", folder);
		Assert.Equal("ObjashnjenjeEkran", Ekran(prvo));
		Assert.Contains("PrikazaoObjashnjenje=", prvo);
		Assert.DoesNotContain("Reklame(Pocetak)", prvo);
		// This is the second launch in the same folder, and it expects exactly one
		// Reklame(Pocetak) call.
		string drugo = Igra.Igraj("wait 1; send Komunikacija PromeniJezik Engleski; wait 1; show", folder);
		Assert.Equal("0StandardniEkran", Ekran(drugo));
		Assert.Single(Regex.Matches(drugo, @"android: Reklame\(Pocetak\)"));
		// This third launch only adds to the launch count, so the fourth launch shows Rate1Ekran
		// and the fifth goes back to the standard screen.
		Igra.Igraj("wait 1", folder);
		Assert.Equal("Rate1Ekran", Ekran(Igra.Igraj("wait 1; show", folder)));
		Assert.Equal("0StandardniEkran", Ekran(Igra.Igraj("wait 1; show", folder)));
	}

	[Fact]
	public void BezZvukaPokazujeVolumeDokGaNeVidi()
	{
		string folder = Igra.NoviFolder();
		Igra.Igraj("wait 1", folder);
		Assert.Equal("VolumeEkran", Ekran(Igra.Igraj("send Komunikacija NemaVolume x; wait 1; show", folder)));
		// The second NemaVolume message in the same folder no longer gets VolumeEkran.
		Assert.Equal("0StandardniEkran", Ekran(Igra.Igraj("send Komunikacija NemaVolume x; wait 1; show", folder)));
	}

	[Fact]
	public void NemaMikrofonBiraEkran()
	{
		string folder = Igra.NoviFolder();
		Igra.Igraj("wait 1", folder);
		Assert.Equal("NemaMikrofonEkran", Ekran(Igra.Igraj("wait 1; send KontrolaSve NemaMikrofon nema; show", folder)));
		Assert.Equal("0StandardniEkran", Ekran(Igra.Igraj("wait 1; send KontrolaSve NemaMikrofon ima; show", folder)));
		// This is the fourth run in this folder, and prefs is expected to report Sesija=5.
		string cetvrto = Igra.Igraj("send Komunikacija NemaVolume x; wait 1; send KontrolaSve NemaMikrofon ima; show; prefs", folder);
		Assert.Equal("Rate1Ekran", Ekran(cetvrto));
		Assert.Contains("Sesija=5", cetvrto);
	}

	[Fact]
	public void UkljuciEkranPokazujeSamoTajEkran()
	{
		string izlaz = Igra.Igraj("wait 1; send KontrolaSve UkljuciEkran 3; show");
		Assert.Equal("CreditsEkran", Ekran(izlaz));
	}
}
