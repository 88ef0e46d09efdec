using System;
using System.Diagnostics;
using System.IO;

/// <summary>Plays the game as a person would: a fresh launch of the host, fed with commands.</summary>
static class Igra
{
	public static string NoviFolder()
	{
		string f = Path.Combine(Path.GetTempPath(), "igra-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(f);
		return f;
	}

	/// <summary>How many times the text stands in the output.</summary>
	public static int Broj(string izlaz, string tekst) { return izlaz.Split(tekst).Length - 1; }

	public static string Igraj(string komande, string folder = null)
	{
		ProcessStartInfo p = new ProcessStartInfo("dotnet") {
			RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false
		};
		p.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "host.dll"));
		p.ArgumentList.Add(folder ?? NoviFolder());
		using (Process proces = Process.Start(p)) {
			proces.StandardInput.Write(komande.Replace("; ", "\n") + "\n");
			proces.StandardInput.Close();
			string izlaz = proces.StandardOutput.ReadToEnd();
			proces.WaitForExit();
			return izlaz;
		}
	}
}
