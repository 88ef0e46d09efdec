/*
 * Wraps Google Play Games sign-in, achievements and leaderboards on an object kept across scene
 * loads. Start activates the platform and signs in again automatically when a PlayerPrefs key from
 * an earlier successful sign-in exists. Achievement and score calls take an index into the ID
 * arrays and do nothing unless Logovan is set. ShowLeaderBoard signs in first when needed.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;

public class GPlaySkripta : MonoBehaviour{
	/// <summary>
	/// Set only by a successful sign-in callback here and cleared by IzlogujSe. JelLogovan asks the
	/// platform instead of reading this flag.
	/// </summary>
	private bool Logovan;
		private string[] LeaderBoardIds = {
	"LEADERBOARD_ID_1",
	"LEADERBOARD_ID_2",
	"LEADERBOARD_ID_3",
	"LEADERBOARD_ID_4",
	"LEADERBOARD_ID_5",
	"LEADERBOARD_ID_6",

};
	private string[] AchIDs = {
	"ACHIEVEMENT_ID_1",
	"ACHIEVEMENT_ID_2",
	"ACHIEVEMENT_ID_3",
	"ACHIEVEMENT_ID_4",
	"ACHIEVEMENT_ID_5",


};
	// Use this for initialization
	void Start () {
			DontDestroyOnLoad(gameObject);

	// recommended for debugging:
	GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;

	// Activate the Google Play Games platform
	GooglePlayGames.PlayGamesPlatform.Activate();
		if(PlayerPrefs.HasKey("LogovanSaGoogle")) {
			LogujSe();
		}
	}
	
	public bool JelLogovan() {
		return Social.localUser.authenticated;
	}
	public void ProveriSignIn() {
	
	if(JelLogovan() == true) {
		LogovanJe();
		} else {
	
		NijeLogovan();
		}
	}
	
		/// <summary>
		/// Sign-in status reaches SettingsAndroid as the string logovan or nijelogovan, and only if
		/// that object exists.
		/// </summary>
		void LogovanJe() {
			if(GameObject.Find("SettingsAndroid") != null) {
					GameObject.Find("SettingsAndroid").SendMessage("ProverioGoogle","logovan");
			}
	}
	
		void NijeLogovan() {
			if(GameObject.Find("SettingsAndroid") != null) {

			GameObject.Find("SettingsAndroid").SendMessage("ProverioGoogle","nijelogovan");
			}
	}
	
	public void IzlogujSe() {
	Logovan = false;
	PlayerPrefs.DeleteKey("LogovanSaGoogle");
		((PlayGamesPlatform)Social.Active).SignOut();	
	}
	
	public void LogujSe() {
		Debug.Log("krece logovanje");
			GameObject.Find("Komunikacija").SendMessage("OnemoguciResume");
		
			if(Logovan == false){
			
		// Authenticate is asynchronous, so the flag, the saved key and the SettingsAndroid notice
		// happen only in the success callback. A failed attempt changes nothing.
		Social.localUser.Authenticate((bool success) => {
			if (success) {
				Logovan = true;
			GameObject.Find("Komunikacija").SendMessage("OnemoguciResume");
				PlayerPrefs.SetString("LogovanSaGoogle","aaa");
				LogovanJe();
			} 
		});
	}
	}
	
	/// <summary>
	/// ach is an index into AchIDs, 0 to 4 for its five entries, and the result callback is
	/// ignored.
	/// </summary>
	public void OtkljucajAch(int ach) {
	
	if(Logovan == true) {	
		Social.ReportProgress(AchIDs[ach], 100.0f, (bool success) => {
		});
	}
	}
	
	
	public void PublishScore(int leaderBoardID, int Score) {
	
	Debug.Log("GP Publish Score id:"+leaderBoardID +" Score:"+Score);

	if(Logovan == true) {
		Social.ReportScore(Score,LeaderBoardIds[leaderBoardID],  (bool success) => {
		});
		}
	}
	public void ShowLeaderBoard(int leaderBoardID) {
		Debug.Log(LeaderBoardIds[leaderBoardID]);
		GameObject.Find("Komunikacija").SendMessage("OnemoguciResume");
		if(Logovan == true){
		((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(LeaderBoardIds[leaderBoardID]);
		} else {
		Social.localUser.Authenticate((bool success) => {
			if (success) {
				Logovan = true;
			GameObject.Find("Komunikacija").SendMessage("OnemoguciResume");
				PlayerPrefs.SetString("LogovanSaGoogle","aaa");
				((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(LeaderBoardIds[leaderBoardID]);
			} 
			}
		);
		}
		Debug.Log("GP Show LeaderBoard id:"+leaderBoardID);
	}
	
}
