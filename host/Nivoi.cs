// The levels, built as their level files would hold them: the objects that the scripts find by
// name or hold in their fields, with no art and no layout beyond what the scripts read.
using System;
using UnityEngine;

static class Nivoi
{
	/// <summary>
	/// This must run before Engine.UcitajNivo. It fills slots 0 to 2 here, and MiniIgre fills slots
	/// 3 to 9.
	/// </summary>
	public static void Registruj()
	{
		Engine.Nivoi[0] = Pocetni;
		Engine.Nivoi[1] = Tutorijal;
		Engine.Nivoi[2] = Glavni;
		Engine.ImenaNivoa[0] = "Pocetni";
		Engine.ImenaNivoa[1] = "Tutorijal";
		Engine.ImenaNivoa[2] = "Glavni";
		MiniIgre.Registruj();
	}

	public static GameObject Dete(string ime, Transform roditelj)
	{
		GameObject g = new GameObject(ime);
		// A null roditelj leaves the new object at the root of the scene.
		g.transform.parent = roditelj;
		return g;
	}

	public static GameObject Kolajder(string ime, Transform roditelj, float x, float y, float sirina = 0.8f, float visina = 0.8f)
	{
		GameObject g = Dete(ime, roditelj);
		g.transform.position = new Vector3(x, y, 0f);
		// The box is sirina by visina by 1. Program.SlobodnaTacka treats half of this size plus
		// 0.4 as covered.
		g.AddComponent<Collider>().size = new Vector3(sirina, visina, 1f);
		return g;
	}

	/// <summary>Buttons in rows of six across the view of the camera at x.</summary>
	public static GameObject[] Dugmad(Transform roditelj, float x, float y, params string[] imena)
	{
		// Names go in six columns 0.9 apart, from x - 2.25 to x + 2.25, and each new row is 0.9
		// lower. For example, with x 10 and y 4.5, the eighth name (i 7) lands at (10 - 2.25 +
		// 0.9, 4.5 - 0.9) = (8.65, 3.6).
		GameObject[] dugmad = new GameObject[imena.Length];
		for (int i = 0; i < imena.Length; i++)
			dugmad[i] = Kolajder(imena[i], roditelj, x - 2.25f + 0.9f * (i % 6), y - 0.9f * (i / 6));
		return dugmad;
	}

	public static AudioClip Zvuk(string ime, float duzina)
	{
		// The clip is mono at 44100 samples a second, so 10 seconds gives 441000 samples. The cast
		// drops any part of a sample.
		return AudioClip.Create(ime, (int)(duzina * 44100), 1, 44100, false);
	}

	public static Camera Kamera(string ime, float x, bool glavna)
	{
		GameObject g = new GameObject(ime);
		// Cameras stand at z -10 and y 0, and x picks what they look at: the levels put main
		// objects near x 0 and HUD objects near x 10.
		g.transform.position = new Vector3(x, 0f, -10f);
		if (glavna) g.tag = "MainCamera";
		return g.AddComponent<Camera>();
	}

	public static void Ugasi(params GameObject[] objekti)
	{
		// Every argument must be non-null. A null entry throws, and the objects after it stay
		// active.
		foreach (GameObject g in objekti) g.SetActive(false);
	}

	static void Pocetni()
	{
		GameObject kom = new GameObject("Komunikacija");
		Komunikacija k = kom.AddComponent<Komunikacija>();
		// Popuni creates ChartboostColl, which the next two lines use.
		Program.Popuni(k);
		k.ChartboostColl.AddComponent<Collider>();
		Ugasi(k.ChartboostColl);
		// Zvuci gets 28 entries, named Zvuci0 to Zvuci27.
		Program.Popuni(new GameObject("ZvuciSve").AddComponent<ZvuciSkripta>(), "Zvuci", 28);
		GameObject gp = new GameObject("GooglePlay");
		gp.AddComponent<GPlaySkripta>();
		gp.AddComponent<AchCounter>();
	}

	/// <summary>The character's colliders, around x in the main camera's view.</summary>
	static void Glava(Transform lik, float x)
	{
		// Both Tutorijal and StandardniEkran build these colliders. Tutorijal then looks two of
		// them up by name, so the names must match its Find calls.
		Kolajder("GlavaSredinaColl", lik, x, 2.6f, 1f, 0.5f);
		Kolajder("GlavaSredinaDoleColl", lik, x, 2f, 1f, 0.5f);
		Kolajder("GlavaLevoColl", lik, x - 0.9f, 2.3f, 0.6f, 1f);
		Kolajder("GlavaDesnoColl", lik, x + 0.9f, 2.3f, 0.6f, 1f);
		// Only the left hand is made here; StandardniEkran adds DesnaRukaColl itself.
		Kolajder("LevaRukaColl", lik, x - 1.3f, 0.3f, 0.6f, 1f);
	}

	static void Tutorijal()
	{
		Kamera("Main Camera", 0f, true);
		GameObject t = new GameObject("Tutorijal");
		Tutorijal tut = t.AddComponent<Tutorijal>();
		Glava(t.transform, 0f);
		Kolajder("Stomak", t.transform, 0f, -0.5f, 1.6f, 1f);
		// SkipText is a TextMesh on a child of SkipDugme, a 1.2 by 0.6 collider at (2, 4.4).
		tut.SkipText = Dete("SkipText", Kolajder("SkipDugme", t.transform, 2f, 4.4f, 1.2f, 0.6f).transform).AddComponent<TextMesh>();
		// Find runs after Glava has made the colliders. Each name is used once in this level, so
		// there is a single match.
		tut.GlavaColl = GameObject.Find("GlavaSredinaDoleColl");
		tut.RukaColl = GameObject.Find("LevaRukaColl");
		// Popuni comes after these fields are set, so it keeps them. Zvono is one of the fields it
		// creates.
		Program.Popuni(tut);
		Ugasi(tut.Zvono);
	}

	static void Glavni()
	{
		Kamera("Main Camera", 0f, true);
		Camera hud = Kamera("HudKamera", 10f, false);
		// In this level, Camera fields filled by Popuni get the HUD camera, not the main one.
		Program.KameraZaDugmad = hud;
		XMLParser xml = new GameObject("XMLParser").AddComponent<XMLParser>();
		// Popuni reads these arguments as pairs of an array field name and its count: 40 Tekstovi
		// and 4 WaterMarks.
		Program.Popuni(xml, "Tekstovi", 40, "WaterMarks", 4);

		KontrolaEkrana ke = new GameObject("KontrolaSve").AddComponent<KontrolaEkrana>();
		string[] imena = { "0StandardniEkran", "SettingsAndroid", "ContactEkran", "CreditsEkran", "PrazanEkran", "Rate1Ekran",
			"Rate2Ekran", "ObjashnjenjeEkran", "NemaMikrofonEkran", "HowToEkran", "MiniGamesEkran", "VolumeEkran" };
		// This array runs parallel to imena. Indexes 4 and 8 have no script and stay bare objects.
		Type[] skripte = { typeof(StandardniEkran), typeof(SettingsSkripta), typeof(ContactEkran), typeof(CreditsEkran), null, typeof(Rate1Ekran),
			typeof(Rate2Ekran), typeof(ObjashnjenjeEkran), null, typeof(HowToEkran), typeof(MiniGamesEkran), typeof(VolumeEkran) };
		ke.Ekrani = new GameObject[12];
		for (int i = 0; i < 12; i++) {
			ke.Ekrani[i] = new GameObject(imena[i]);
			if (skripte[i] != null) ke.Ekrani[i].AddComponent(skripte[i]);
			// Index 0 is skipped here; StandardniEkran fills it at its end, after setting its own
			// fields. Screens with no script are skipped as well.
			if (i > 0 && skripte[i] != null) Program.Popuni(ke.Ekrani[i].GetComponent(skripte[i]));
			Ugasi(ke.Ekrani[i]);
		}
		// Ekrani is already set, so Popuni keeps it. Loader comes from this call and is turned off
		// next.
		Program.Popuni(ke);
		Ugasi(ke.Loader);
		SettingsSkripta podesavanja = ke.Ekrani[1].GetComponent<SettingsSkripta>();
		podesavanja.JezikSkripta = xml;
		Program.Popuni(podesavanja, "IkoniceJezici", 19);
		// DownloadIcons goes on the MiniGames screen, index 10, and gets 10 DecaIkonice.
		Program.Popuni(ke.Ekrani[10].AddComponent<DownloadIcons>(), "DecaIkonice", 10);
		// This array is indexed like imena, with null where a screen gets no buttons. Entry 0 is
		// never read, because the loop starts at 1.
		string[][] dugmad = { null, new[] { "DugmeX", "Dugme1", "Dugme2", "Dugme3", "Dugme4", "Dugme5", "Dugme6", "Dugme7" },
			new[] { "DugmeX", "Dugme1", "Dugme2", "Dugme3", "Dugme4", "Dugme5" }, new[] { "OKDugme" }, null, new[] { "DugmeSad", "DugmeNormal", "DugmeHappy" },
			new[] { "DugmeNo", "DugmeYes" }, new[] { "OKDugme" }, null, new[] { "DugmeX", "DugmeGames", "DugmePozadina", "DugmeVicevi", "DugmeCarols", "DugmeCards" },
			new[] { "DugmeX" }, new[] { "VolumePozadina" } };
		for (int i = 1; i < 12; i++)
			if (dugmad[i] != null) Dugmad(ke.Ekrani[i].transform, 10f, 4.5f, dugmad[i]);
		// HolderSlider comes from the earlier Popuni of MiniGamesEkran. The 17 names fill rows of
		// 6, 6 and 5 at y 2.9, 2.0 and 1.1.
		Dugmad(ke.Ekrani[10].GetComponent<MiniGamesEkran>().HolderSlider, 10f, 2.9f, "Igrica1", "Igrica2", "Igrica3", "Igrica4", "Igrica5", "Igrica6",
			"Igrica7", "Igrica8", "Igrica9", "Igrica10", "Igrica11", "Igrica12", "IgricaJelly", "IgricaIksOks", "MyElly", "MyGu", "MyPinocchio");
		ke.Ekrani[10].GetComponent<MiniGamesEkran>().HolderSlider.localPosition = new Vector3(0f, 0.65f, 0f);
		StandardniEkran(ke.Ekrani[0], xml, hud);
	}

	static void StandardniEkran(GameObject ekran, XMLParser xml, Camera hud)
	{
		Transform e = ekran.transform;
		StandardniEkran se = ekran.GetComponent<StandardniEkran>();
		GameObject standard = Dete("StandardEkran", e), carols = Dete("CarolsEkran", e), vicevi = Dete("ViceviEkran", e), slikanje = Dete("SlikanjeEkran", e);
		Dugmad(standard.transform, 10f, 4.5f, "DugmePozadina", "DugmeSettings", "DugmeGames", "DugmeCarols", "DugmeVicevi", "DugmeCestitka",
			"DugmeAnim1", "DugmeAnim2", "DugmeAnim3", "DugmeAnim4", "DugmeAnim5", "DugmeAnim6");
		// The two bottom buttons are kept in dole, for Standardni and EveryPlayKontrola at the end
		// of this method.
		GameObject[] dole = Dugmad(standard.transform, 10f, -4.5f, "KovcegDuggme", "RecordDugme");
		Dugmad(carols.transform, 10f, 4.5f, "DugmeBackCarols", "DugmePesmaAktivna", "DugmePesma1", "DugmePesma2", "DugmePesma3", "DugmePesma4", "DugmePesma5", "DugmePesma6");
		Dugmad(vicevi.transform, 10f, 4.5f, "DugmeBackVicevi", "DugmeLevoVicevi", "DugmeDesnoVicevi");
		// The slider background is moved 1 further along z than the buttons around it.
		Kolajder("PozadinaSlider", vicevi.transform, 10f, -3.5f, 5.6f, 1.2f).transform.localPosition += new Vector3(0f, 0f, 1f);
		GameObject dugmici = Dete("DugmiciSlikanje", slikanje.transform);
		Dugmad(dugmici.transform, 10f, 4.5f, "DugmeBackSlikanje", "DugmeSharePicture");

		GameObject lik = Dete("DedaMraz", e);
		KontrolaModela km = lik.AddComponent<KontrolaModela>();
		Animator anim = lik.AddComponent<Animator>();
		km.ModelAnimator = anim;
		// There are 43 animation lengths: entry 1 is 3 seconds and every other entry is 2.
		km.DuzineAnimacije = new float[43];
		for (int i = 0; i < 43; i++) km.DuzineAnimacije[i] = i == 1 ? 3f : 2f;
		km.Poklon = Dete("Poklon", lik.transform);
		km.Poklon.AddComponent<Animator>();
		GameObject slusanje = Dete("SlushanjeObjekat", lik.transform);
		SlushanjeISmaranje ss = slusanje.AddComponent<SlushanjeISmaranje>();
		ss.Udaranje = lik;
		ss.SvinjaAnimator = anim;
		ss.MikrofonSkripta = slusanje.AddComponent<MicControlC>();
		km.SlushanjeObjekat = slusanje;
		// Popuni runs after ModelAnimator, Poklon and SlushanjeObjekat are set, so it keeps them.
		// It creates the other objects that the next line turns off.
		Program.Popuni(km, "AmbientZvuci", 4);
		Ugasi(slusanje, km.Grudva, km.GrudvaOstatak, km.GrudvaSplat, km.Zvonce, km.Poklon, km.MlekoKeks, km.GrudvaGadjanje,
			km.SnegEfekat, km.Vatromet, km.VatrometNebo, km.Gitara, km.Usta, km.Natpiss);
		Glava(lik.transform, 0f);
		Kolajder("DesnaRukaColl", lik.transform, 1.3f, 0.3f, 0.6f, 1f);
		Kolajder("Stomak", lik.transform, 0f, -0.5f, 1.6f, 1f);
		Kolajder("StomakDole", lik.transform, 0f, -1.4f, 1f, 0.6f);
		Kolajder("NogeColl", lik.transform, 0f, -2.4f, 1.6f, 1f);
		Kolajder("Jelka", lik.transform, -2.3f, 4f, 0.5f, 0.5f);
		Kolajder("Kamin", lik.transform, 2.3f, 4f, 0.5f, 0.5f);
		Kolajder("QQClock", lik.transform, -2.3f, -4f, 0.5f, 0.5f);
		Kolajder("Snesko", lik.transform, 2.3f, -4f, 0.5f, 0.5f);

		// VicHolder goes on the screen object itself, not on a child.
		se.ViceviKontrola = ekran.AddComponent<VicHolder>();
		se.ViceviKontrola.ModelAnim = anim;
		Program.Popuni(se.ViceviKontrola);
		se.SantaAnim = anim;
		se.KontrolaModela = lik;
		se.Gitara = km.Gitara;
		se.StandardEkran = standard;
		se.CarolsEkran = carols;
		se.ViceviEkran = vicevi;
		se.SlikanjeEkran = slikanje;
		se.DugmiciSlikanje = dugmici;
		se.HudCamera = hud;
		string[] pesme = { "Deck The Halls", "Jingle Bells", "Oh, Xmas tree", "Silent Night", "Up on a Housetop", "We Wish You" };
		se.PesmeTextMesh = new TextMesh[6];
		se.Pesmica = new AudioSource[6];
		// Each of the six songs gets a label holding its title and a source with a 10-second clip
		// named Pesma1 to Pesma6 in the same order.
		for (int i = 0; i < 6; i++) {
			se.PesmeTextMesh[i] = Dete("PesmeTextMesh" + i, carols.transform).AddComponent<TextMesh>();
			se.PesmeTextMesh[i].text = pesme[i];
			se.Pesmica[i] = Dete("Pesmica" + i, carols.transform).AddComponent<AudioSource>();
			se.Pesmica[i].clip = Zvuk("Pesma" + (i + 1), 10f);
		}
		se.HolderSlider = Dete("HolderSlider", vicevi.transform).transform;
		se.HolderSlider.localPosition = new Vector3(-0.17f, 0f, 0f);
		se.DugmiciVicSprite = new GameObject[20];
		for (int i = 0; i < 20; i++) {
			// The 20 joke buttons sit 0.72 apart from x 10. The last one (i 19) is at 10 + 13.68 =
			// 23.68.
			se.DugmiciVicSprite[i] = Kolajder("DugmeVic" + (i + 1), se.HolderSlider, 10f + 0.72f * i, -3.5f, 0.6f, 0.6f);
			se.DugmiciVicSprite[i].AddComponent<SpriteRenderer>();
		}
		se.slika = Dete("slika", slikanje.transform);
		// Popuni gives PozadineDelovi three entries. Material fields such as SlikanaSlika1 and
		// PozadinaMat get new objects from Napravi, and the next two lines use them.
		Program.Popuni(se, "PozadineDelovi", 3);
		se.slika.AddComponent<MeshRenderer>().material = se.SlikanaSlika1;
		foreach (GameObject p in se.PozadineDelovi) p.AddComponent<MeshRenderer>().material = se.PozadinaMat;
		// Of the background parts, only PozadineDelovi[0] stays on.
		Ugasi(carols, vicevi, slikanje, se.PozadineDelovi[1], se.PozadineDelovi[2]);

		Standardni st = ekran.AddComponent<Standardni>();
		st.kovceg = dole[0];
		Ugasi(st.kovceg);
		EveryPlayKontrola ev = ekran.AddComponent<EveryPlayKontrola>();
		ev.recordDugme = dole[1];
		ev.xml = xml;
		// Popuni runs after recordDugme and xml are set, so it keeps both.
		Program.Popuni(ev);
		se.every = ev;
		SlikanjeEkran sl = slikanje.AddComponent<SlikanjeEkran>();
		Program.Popuni(sl);
	}
}
