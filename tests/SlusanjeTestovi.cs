/*
 * Tests DedaMraz listening, replying and getting bored. Ton writes a tone file that the mic
 * command feeds in as microphone input. Ponovi repeats a wait and show chunk so the state is
 * sampled at fixed steps. The assertions then look for ModelAnimacija values, and for the indented
 * SlushanjeObjekat lines, in the order they are printed.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class SlusanjeTestovi
{
	// 0.6 s of a 150 Hz tone, 16-bit PCM: what the microphone hears.
	static string Ton(string folder)
	{
		string put = Path.Combine(folder, "ton.wav");
		using (BinaryWriter w = new BinaryWriter(File.Create(put))) {
			// 0.6 s × 22050 samples/s = 13230 mono samples of 2 bytes each.
			int n = 13230;
			// The RIFF size is 36 header bytes after this field plus 26460 data bytes, which makes
			// 26496.
			w.Write("RIFF".ToCharArray()); w.Write(36 + 2 * n); w.Write("WAVEfmt ".ToCharArray());
			// The fmt fields are: chunk size 16, PCM 1, one channel, 22050 Hz, byte rate 22050×2 =
			// 44100, block align 2 and 16 bits.
			w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(22050); w.Write(44100); w.Write((short)2); w.Write((short)16);
			w.Write("data".ToCharArray()); w.Write(2 * n);
			// A peak of 12000 stays inside the short range, so the cast never wraps.
			for (int i = 0; i < n; i++) w.Write((short)(12000 * Math.Sin(2 * Math.PI * 150 * i / 22050)));
		}
		return put;
	}

	/// <summary>
	/// For example, Ponovi("a; ", 3) returns "a; a; a; ".
	/// </summary>
	static string Ponovi(string komande, int puta) { return string.Concat(Enumerable.Repeat(komande, puta)); }

	[Fact]
	public void SlushaPaPonavljaIOpetSlusha()
	{
		string f = Igra.NoviFolder();
		// 50 × 0.2 s samples about 10 s after the tone.
		string izlaz = Igra.Igraj("wait 1; tap OKDugme; mic " + Ton(f) + "; " + Ponovi("wait 0.2; show DedaMraz; ", 50), f);
		Assert.Matches(@"Snimio je 0[.,]6 sekundi", izlaz);
		string[] stanja = izlaz.Split('\n').Where(l => l.StartsWith("DedaMraz") || l == "  SlushanjeObjekat").ToArray();
		int slusa = Array.FindIndex(stanja, l => l.Contains("ModelAnimacija=3"));
		int prica = Array.FindIndex(stanja, l => Regex.IsMatch(l, @"ModelAnimacija=35, PricanjeFloat=0\.[1-8]"));
		// The search starts after the talking state. If prica is -1, it starts at 0, and the
		// assert below still fails.
		int mirno = Array.FindIndex(stanja, prica + 1, l => l.Contains("ModelAnimacija=2"));
		Assert.True(slusa > 0 && prica > slusa && mirno > prica, string.Join("\n", stanja));
		// Right after returning to animation 2, the next sample is not listening, but a later one
		// is.
		Assert.NotEqual("  SlushanjeObjekat", stanja[mirno + 1]);
		Assert.Contains("  SlushanjeObjekat", stanja.Skip(mirno));
	}

	[Fact]
	public void UTishiniSeSvakiShestiPutDosadi()
	{
		// After 30 s of silence, 24 steps of 0.5 s are sampled.
		string izlaz = Igra.Igraj("wait 1; tap OKDugme; send Komunikacija PromeniJezik Engleski; wait 30; " + Ponovi("wait 0.5; show DedaMraz; show Zvuci3; ", 24));
		int dosada = izlaz.IndexOf("ModelAnimacija=5");
		Assert.True(dosada > 0);
		// Exactly six "smara se bre" lines come before the first ModelAnimacija=5.
		Assert.Equal(6, Regex.Matches(izlaz.Substring(0, dosada), "smara se bre").Count);
		Assert.Contains("Zvuci3 playing=Zvuci3", izlaz);
		Assert.DoesNotContain("Snimio", izlaz);
	}

	[Fact]
	public void DodirIPauzaPrekidajuSlushanje()
	{
		string f = Igra.NoviFolder();
		// Splitting on each show header leaves the text before the first show in delovi[0], so
		// delovi[1] to delovi[4] match the four shows in order.
		string[] delovi = Igra.Igraj("wait 1; tap OKDugme; mic " + Ton(f) + "; wait 5; show DedaMraz; tap -; show DedaMraz; wait 3; show DedaMraz; pause; show DedaMraz", f)
			.Split("\nDedaMraz anim");
		Assert.Contains("ModelAnimacija=3}\n  SlushanjeObjekat", delovi[1]);
		Assert.DoesNotContain("SlushanjeObjekat", delovi[2]);
		// After the tap, listening has stopped and the animation is back to 2. Three seconds later
		// it resumes, and pause stops it without recording.
		Assert.Contains("ModelAnimacija=2}", delovi[2]);
		Assert.Contains("SlushanjeObjekat", delovi[3]);
		Assert.DoesNotContain("SlushanjeObjekat", delovi[4]);
		Assert.DoesNotContain("Snimio", delovi[4]);
	}
}
