/*
 * Checks language handling through host runs. It covers English and its notification on first
 * launch, switching through all 19 languages with the choice kept across launches, and the fonts,
 * scaling and watermarks each language gets.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class JezikTestovi
{
	static readonly string[] Jezici = { "Poljski", "Tajlandski", "Danski", "Grcki", "Vijetnamski", "Indonezanski", "Italijanski", "Turski", "Malezijski",
		"Hrvatski", "Srpski", "Holandski", "Arapski", "Portugalski", "Nemacki", "Ruski", "Spanski", "Francuski", "Engleski" };

	[Fact]
	public void PrvoPokretanjeEngleskiIObavestenje()
	{
		string izlaz = Igra.Igraj("wait 1; show XMLParser");
		Assert.Contains("Tekstovi0 text=\"Home\" font=Normalan", izlaz);
		Assert.Contains("Tekstovi39 text=\"Sad\"", izlaz);
		string poruka = Regex.Match(izlaz, @"android: Notifikacija\((.+)\)").Groups[1].Value;
		// The notification text must be one of the s entries in the English translation file.
		Assert.Contains("<s>" + poruka + "</s>", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources/Lokalizacija2/EngleskiPrevod.xml")));
	}

	[Fact]
	public void PromenaJezikaSeCuvaISviFajloviRade()
	{
		string f = Igra.NoviFolder();
		string izlaz = Igra.Igraj("wait 1; tap OKDugme; " + string.Concat(Jezici.Select(j => "send Komunikacija PromeniJezik " + j + "; wait 0.1; show Tekstovi2; "))
			+ "tap DugmeSettings; tap Dugme3; show Tekstovi2", f);
		// The first 19 values of Tekstovi2, one per language, must all differ.
		Assert.Equal(19, Regex.Matches(izlaz, "Tekstovi2 text=\"(.+?)\"").Take(19).Select(m => m.Groups[1].Value).Distinct().Count());
		Assert.Equal(21, Regex.Matches(izlaz, @"android: Notifikacija\(.+\)").Count);
		// Dugme3 after Engleski selects French, and nothing is printed after that last show.
		Assert.EndsWith("Tekstovi2 text=\"Êtes-vous sûr ?\" font=Normalan material=NormalanMat\n", izlaz);
		// A new launch in the same folder starts in French.
		Assert.Contains("Tekstovi0 text=\"Accueil\"", Igra.Igraj("wait 1; show XMLParser", f));
	}

	[Fact]
	public void TajlandskiFontRuskaVelicinaIVodeniZnaci()
	{
		string[] d = Igra.Igraj("wait 1; tap OKDugme; send Komunikacija PromeniJezik Tajlandski; wait 1; show XMLParser; tap DugmeSettings; "
			+ "tap Dugme3; tap Dugme3; tap Dugme3; tap Dugme3; show XMLParser; tap Dugme3; show XMLParser; tap Dugme3; show XMLParser; tap Dugme3; show XMLParser")
			.Split("\nXMLParser\n");
		// d[1] is the Thai print: most labels and the empty title use thaiFont, while Tekstovi31
		// stays Normalan. Each Dugme3 tap changes language and watermark. The Cyrillic labels in
		// d[3] print at 0.85 scale, and d[4] has no scaling at all.
		Assert.Contains("NaslovJezika text=\"\" font=thaiFont material=ThaiMat", d[1]);
		Assert.Contains("Tekstovi29 text=\"อัญมณีฟรี\" font=thaiFont material=ThaiMat", d[1]);
		Assert.Contains("Tekstovi31 text=\"พบกับ\" font=Normalan material=NormalanMat", d[1]);
		Assert.Contains("Tekstovi37 text=\"กิจกรรม\" font=thaiFont", d[1]);
		Assert.StartsWith("  WaterMarks2\n", d[2]);
		Assert.StartsWith("  WaterMarks1\n  NaslovJezika text=\"\" font=Normalan material=NormalanMat scale=(0.85, 0.85, 1)", d[3]);
		Assert.Contains("Tekstovi39 text=\"Грустно\" font=Normalan material=NormalanMat scale=(0.85, 0.85, 1)\n", d[3]);
		Assert.StartsWith("  WaterMarks0\n", d[4]);
		Assert.DoesNotContain("scale=", d[4]);
		Assert.StartsWith("  WaterMarks3\n", d[5]);
	}
}
