// The mini-game levels 3-9: the parts in src/ that belong together by their names. Each level holds
// a main camera, "kobeGlavni", "Kontrola", the HUD, a pause screen, the end screen, the Loader and Crno.
// 3 jump game, 4 Spikes, 5 Watch Out, 6 and 7 the common parts alone, 8 the game with Stats and
// Themes, 9 tic-tac-toe.
using System;
using UnityEngine;

static class MiniIgre
{
	/// <summary>
	/// Level names for levels 3 to 9 in order. Registruj reads entry n - 3, so the loop's range
	/// needs exactly these seven entries.
	/// </summary>
	static readonly string[] imena = { "Skok", "Spikes", "WatchOut", "MiniIgra6", "MiniIgra7", "Jelly", "IksOks" };

	public static void Registruj()
	{
		for (int n = 3; n <= 9; n++) {
			// The for loop shares one variable across its iterations, so this copy gives each
			// lambda its own number. Without it, every level would build level 10, because the
			// lambdas run only later, after the loop has ended.
			int nivo = n;
			Engine.Nivoi[n] = () => Nivo(nivo);
			Engine.ImenaNivoa[n] = imena[n - 3];
		}
	}

	static void Nivo(int n)
	{
		Camera kamera = Nivoi.Kamera("Main Camera", 0f, true);
		// This is set before any Popuni call in the level, so Camera fields that Program.Napravi
		// fills get this main camera.
		Program.KameraZaDugmad = kamera;
		GameObject loader = new GameObject("Loader"), crno = new GameObject("Crno");
		loader.AddComponent<UcitajGlavni>();
		GameObject hud = new GameObject("HUD");
		hud.AddComponent<HudSkripta>();
		// With one name, Dugmad puts PauzaDugme in its first column: x = 0 - 2.25, so the button
		// sits at (-2.25, 4.5).
		Nivoi.Dugmad(hud.transform, 0f, 4.5f, "PauzaDugme");

		GameObject pauza = new GameObject("PauzaEkran");
		Nivoi.Dugmad(pauza.transform, 0f, 0.9f, "Resume", "Restart", "Quit");
		// Level 3 uses PauzaJump, which is given no Crno or landscape. All other levels share
		// PauseScript, and only level 5 sets landscape.
		if (n == 3) {
			PauzaJump p = pauza.AddComponent<PauzaJump>();
			p.HUD = hud;
			p.Loader = loader;
		} else {
			PauseScript p = pauza.AddComponent<PauseScript>();
			p.HUD = hud;
			p.Loader = loader;
			p.Crno = crno;
			p.landscape = n == 5;
		}
		Pudla pudla = new GameObject("kobeGlavni").AddComponent<Pudla>();
		pudla.HUD = hud;
		pudla.PauzaEkran = pauza;

		GameObject kraj = new GameObject("KrajIgrice");
		KrajIgrice k = kraj.AddComponent<KrajIgrice>();
		// The value is capped at 5, so level 3 gives 0 and level 7 gives 4, while levels 8 and 9
		// both give 5 (min(5, 5) and min(6, 5)).
		k.KojaIgrica = Math.Min(n - 3, 5);
		k.Crno = crno;
		k.Loader = loader;
		Nivoi.Dugmad(kraj.transform, 0f, 0.9f, "LeaderBoardSve", "Restart", "Quit");
		GameObject kontrola = new GameObject("Kontrola");
		KontrolaIgre ki = kontrola.AddComponent<KontrolaIgre>();
		ki.HUD = hud;
		ki.KrajEkran = kraj;
		// These objects start inactive. The Loader does its work in UcitajGlavni.Start, loading
		// level 2, only once something turns it on.
		Nivoi.Ugasi(loader, crno, pauza, kraj);

		if (n == 3) Skok();
		else if (n == 4) Spikes(kamera);
		else if (n == 5) WatchOut(kontrola);
		else if (n == 8) Jelly(loader);
		else if (n == 9) IksOks();
	}

	static void Skok()
	{
		// XMLJump's empty public fields are filled, and its Tekstovi array gets eight children,
		// Tekstovi0 to Tekstovi7.
		Program.Popuni(new GameObject("XMLJump").AddComponent<XMLJump>(), "Tekstovi", 8);
		GameObject skakac = new GameObject("Skakac");
		skakac.AddComponent<Animator>();
		skakac.AddComponent<ZavrshioSkok>();
		Nivoi.Kolajder("Opet", null, 0f, -2.5f, 5f, 0.5f).AddComponent<SkriptaOpet>();
		for (int i = 0; i < 3; i++) {
			GameObject roditelj = new GameObject("Pozadina" + i);
			// The three parents stand at y -10, 0 and 10. With Korak 30, IdiGore lifts the lowest
			// one from -10 to 20, above the other two.
			roditelj.transform.position = new Vector3(0f, -10f + 10f * i, 1f);
			roditelj.AddComponent<PomeranjePozadine>().Korak = 30f;
			Nivoi.Dete("Deo" + i, roditelj.transform).AddComponent<PozadinskiDelovi>();
		}
		KretanjeZvezdica zvezdica = new GameObject("Zvezdica").AddComponent<KretanjeZvezdica>();
		zvezdica.target = new Vector3(0f, 2f, 0f);
		zvezdica.speed = 2f;
		GameObject pokloni = new GameObject("Pokloni");
		for (int i = 0; i < 3; i++) Nivoi.Dete("Poklon" + i, pokloni.transform);
		pokloni.AddComponent<Pokloni>();
	}

	static void Spikes(Camera kamera)
	{
		Program.Popuni(new GameObject("XMLSpikes").AddComponent<XMLSpikes>(), "Tekstovi", 5);
		Color[] boja = new Color[25];
		// i % 24 makes entry 24 repeat entry 0. For example, i = 0 gives (0, 0.5, 1), i = 12 gives
		// (0.5, 0.5, 0.5), and i = 24 gives (0, 0.5, 1) again.
		for (int i = 0; i < 25; i++) boja[i] = new Color(i % 24 / 24f, 0.5f, 1f - i % 24 / 24f);
		menjanjePozadineKamere mk = new GameObject("Boje").AddComponent<menjanjePozadineKamere>();
		mk.boja = boja;
		mk.kamera = kamera;
		// The camera and all four tagged obstacles start on the same entry, boja[1].
		kamera.backgroundColor = boja[1];
		GameObject prepreke = new GameObject("Prepreke");
		prepreke.AddComponent<menjanjePozadinePrepreka>().boja = boja;
		string[] tagovi = { "prepreka", "gore", "dole", "ostaleprepreke" };
		foreach (string tag in tagovi) {
			GameObject p = Nivoi.Dete("Prepreka_" + tag, prepreke.transform);
			p.tag = tag;
			p.AddComponent<SpriteRenderer>().material.color = boja[1];
		}
	}

	static void WatchOut(GameObject kontrola)
	{
		Program.Popuni(new GameObject("XMLWatchOut").AddComponent<XMLWatchOut>(), "Tekstovi", 8);
		ObjasnjenjeWatch o = new GameObject("Objasnjenje").AddComponent<ObjasnjenjeWatch>();
		o.Kontrola = kontrola;
		// Kontrola is set before this call, and Popuni fills only null fields, so the call leaves
		// Kontrola alone. It creates Levo, Desno and Tap, which are turned off on the next line.
		Program.Popuni(o);
		Nivoi.Ugasi(kontrola, o.Levo, o.Desno, o.Tap);

		GameObject igrac = new GameObject("Igrac");
		igrac.transform.position = new Vector3(0f, -3.5f, 0f);
		// The player's small collider is a child of Igrac and stands at Igrac's own point, (0,
		// -3.5).
		TriggerMali t = Nivoi.Kolajder("Mali", igrac.transform, 0f, -3.5f).AddComponent<TriggerMali>();
		t.Sprajt = Nivoi.Dete("Sprajt", igrac.transform);
		t.Sprajt.AddComponent<SpriteRenderer>();
		t.Efekat = Nivoi.Dete("Efekat", igrac.transform);
		Nivoi.Kolajder("Veliki", null, -1.5f, -1.5f);
		Nivoi.Kolajder("Pahulja", null, 1.5f, -1.5f);
		// Eksplozija hangs under the PustiEfekat object. Like the player's Efekat, it starts
		// inactive.
		GameObject efekat = Nivoi.Dete("Eksplozija", new GameObject("PustiEfekat").AddComponent<PustiEfekat>().transform);
		Nivoi.Ugasi(t.Efekat, efekat);

		Camera hudKamera = Nivoi.Kamera("HudKamera", 10f, false);
		GameObject levo = new GameObject("LevaStrana");
		levo.transform.position = new Vector3(10f, -4f, 0f);
		// LevaStrana stands at x 10, the x at which the HUD camera is placed.
		levo.AddComponent<LevoNew>().HudKamera = hudKamera;
		GameObject dugme = Nivoi.Dete("DugmeLevo", levo.transform);
		dugme.transform.localPosition = new Vector3(0.3125f, 0f, 0f);
		dugme.AddComponent<DugmePozicija>().Anim = dugme.AddComponent<Animator>();
	}

	static void Jelly(GameObject loader)
	{
		GamePlay g = new GameObject("GamePlay").AddComponent<GamePlay>();
		g.loader = loader;
		// loader is set before Popuni, so Popuni keeps it. Manager is created by Popuni and turned
		// off below.
		Program.Popuni(g);
		GlavnaSve glavna = new GameObject("GLAVNI").AddComponent<GlavnaSve>();
		Program.Popuni(glavna, "Ekrani", 3);
		Nivoi.Dugmad(glavna.transform, 0f, -2.7f, "Stats", "Themes");
		Nivoi.Ugasi(g.Manager, glavna.Ekrani[0], glavna.Ekrani[1], glavna.Ekrani[2]);
	}

	static void IksOks()
	{
		Program.Popuni(new GameObject("IksOks").AddComponent<IksOksXML>(), "Tekstovi", 9);
		// The same text goes both to a GUIText and to a TextMesh, each through its own fixer
		// script.
		string salam = "\u0633\u0644\u0627\u0645";
		GameObject naslov = new GameObject("NaslovArapski");
		naslov.AddComponent<GUIText>();
		naslov.AddComponent<FixGUITextCS>().text = salam;
		GameObject tekst = new GameObject("TekstArapski");
		tekst.AddComponent<TextMesh>();
		tekst.AddComponent<Fix3dTextCS>().text = salam;
	}
}
