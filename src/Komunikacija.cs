/*
 * Bridges the game and the Android activity. Most public methods get currentActivity from
 * com.unity3d.player.UnityPlayer and call a Java method, usually of the same name, with at most
 * one string. Methods that take a string they ignore set the static flags ImaVolume and
 * Chartboost, which screen scripts read, or forward results to 0StandardniEkran when it is found.
 * Start counts sessions in PlayerPrefs, loads level 2 and keeps this object across level loads, so
 * later scenes can reach it by name.
 */
using UnityEngine;
using System.Xml;
using System.Xml.Serialization;
using System;

public class Komunikacija : MonoBehaviour {
	/// <summary>
	/// Six localized notification texts, filled by LokalizujNotifikacije right before ZakaziNotif
	/// picks one of them.
	/// </summary>
	string[] PorukeZaNotif;
	TextAsset aset;
	/// <summary>
	/// Session count loaded from PlayerPrefs key Sesija in Start; KontrolaEkrana reads it and also
	/// changes it.
	/// </summary>
	public static int sesija;
    /// <summary>
    /// ImaVolume starts true and only NemaVolume clears it; Chartboost follows ChartboostPrikazan
    /// and ChartboostSklonjen, and screens check it on Escape.
    /// </summary>
    public static bool ImaVolume=true,Chartboost;
    public GameObject ChartboostColl;

    public void ChartboostSklonjen(string a)
    {
        Chartboost = false;
        ChartboostColl.SetActive(false);
    }
    public void ChartboostPrikazan(string a)
    {
        Chartboost = true;
        ChartboostColl.SetActive(true);
    }
    public void NemaVolume(string nebitno)
    {
        ImaVolume = false;
    }
	void Start ()
	{
        AudioListener.volume = 1.4f;
		// For example, a stored 3 becomes 4 and is saved back; a run with no key stores 1.
		if(PlayerPrefs.HasKey("Sesija")){
		sesija=PlayerPrefs.GetInt("Sesija");
		sesija++;
		PlayerPrefs.SetInt("Sesija",sesija);
		}
		else{
			sesija=1;
			PlayerPrefs.SetInt("Sesija",sesija);
		}
        // LoadLevel takes effect after the current frame, so DontDestroyOnLoad below still runs in
        // time to carry this object into level 2.
        Application.LoadLevel(2);
		DontDestroyOnLoad(gameObject);
	}

	public void ProveriVideokovceg(){
		// The using blocks dispose the Java class and activity references after each call; every
		// bridge method below repeats this pattern.
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jo.Call("ProveriVideokovceg","sadsad");
			}
		}
	}
	public void ProverioReklame(string pom){
		// Find returns null when that screen is inactive or absent, and in that case the result is
		// dropped.
		if(GameObject.Find("0StandardniEkran")!=null){
			GameObject.Find("0StandardniEkran").SendMessage("ProverioVideo",pom);

		}
	}
	public void PustioVideoReklame(string pom){
		Debug.Log("Unity pustio video tj poceo");
	}
	public void ZavrsioVideoReklame(string pom){
		Debug.Log("Unity ZavrsioVideoReklame ");
	}
	public void PustiVideoReklame(){
		Debug.Log("Unity pusta video");
        OnemoguciResume();
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jo.Call("PustiVideoReklame","sadsad");
			}
		}
	}
	public void OdgledaoCeoVideo(string pom){
		// The key is saved before the screen is notified, so it is recorded even when
		// 0StandardniEkran is not active.
		PlayerPrefs.SetString("odgledaoJedanVideo","aaaa");
		if(GameObject.Find("0StandardniEkran")!=null){
			GameObject.Find("0StandardniEkran").SendMessage("Odgledao");
			
		}
	}
	public void SkipovaoVideo(string pom){
	}
	
	
	public void ProveriDownload(){
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("ProveriDownload");

            }
		}
		
	}
	/// <summary>
	/// Stores the language in both XMLParser.jezik and PlayerPrefs key jezik, then reloads level 2.
	/// </summary>
	public void PromeniJezik(string Jezik){
		XMLParser.jezik=Jezik;
		PlayerPrefs.SetString("jezik",Jezik);
		Application.LoadLevel(2);
	}
	public void LokalizujNotifikacije(){
		// Reads resource Lokalizacija2/<jezik>Prevod as XML and takes the inner text of the first
		// six children of the document's first node, so that node needs at least six children.
		PorukeZaNotif=new string[6];
		string s1=XMLParser.jezik+"Prevod";
		aset = (TextAsset)Resources.Load("Lokalizacija2/"+s1);
		XmlDocument doc = new XmlDocument();
		// A null XmlResolver keeps LoadXml from fetching external resources.
		doc.XmlResolver = null;
		doc.LoadXml(aset.ToString());
		XmlNode nodes1 = doc.FirstChild;
		for(int i=0;i<6;i++)
		{
			PorukeZaNotif[i]=nodes1.ChildNodes[i].InnerText;
		}
		ZakaziNotif();
	}
	void ZakaziNotif(){
		// Integer Random.Range excludes its upper bound, so the index runs from 0 to 5 and matches
		// the six entries.
		string poruka=PorukeZaNotif[UnityEngine.Random.Range(0,6)];
		Debug.Log(poruka);
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                jo.Call("Notifikacija",poruka);
            }
        }
	}
	void OnApplicationPause(bool pauseStatus){
		if(!pauseStatus){		
		}
	}
	public void Reklame(string pom){
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
			using(AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				jo.Call("Reklame",pom);
			}
		}
	}
	public void MoreGames(){
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                
                jo.Call("MoreGames");
            }
        }
	}
	public void Facebook(string pom){
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                
                jo.Call("Facebook",pom);
            }
        }
	}
	public void Mail(string pom){
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                
                jo.Call("Mail",pom);
            }
        }
	}
	public void Rate(string pom){
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                
                jo.Call("Rate",pom);
            }
        }
	}
	public void Share(string pom){
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
               
                jo.Call("Share",pom);
            }
        }
	}
	public void ShareSlike(string pom){
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                
                jo.Call("ShareSlike", pom);
            }
        }
	}
	public void Twitter(string pom){
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {

                jo.Call("Twitter", pom);
            }
        }
	}
	public void OtvoriIgricu(string igra)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("OtvoriIgricu", igra);
            }
        }
    }
    public void SkloniChartboost()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("SkloniChartboost","igra");
            }
        }
    }
    public void OnemoguciResume()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("OnemoguciResume", "igra");
            }
        }
    }
    public void LogujDogadjaj(string dogadjaj)
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("FlurryDogadjaj", dogadjaj);
            }
        }
    }
}
