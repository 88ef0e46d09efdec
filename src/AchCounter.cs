/*
 * Counts five separate activities, keeps each tally in PlayerPrefs so it survives restarts, and
 * asks for an achievement unlock once a tally reaches 50. Start loads the saved tallies. Each
 * Povecaj method adds one to its tally, saves it, and sends OtkljucajAch with its own fixed index
 * (0 to 4) to the object named GooglePlay.
 */
using UnityEngine;

public class AchCounter : MonoBehaviour {
	/// <summary>
	/// When set, every increment sends the unlock request whatever the tally is.
	/// </summary>
	public bool test;
	int brojTicTac;
	int brojJump;
	int brojSpikes;
	int brojFlappy;
	int brojFood;
	// Use this for initialization
	void Start () {
		brojTicTac = PlayerPrefs.GetInt("brojTicTac", 0);
		brojJump = PlayerPrefs.GetInt("brojJump", 0);
		brojSpikes = PlayerPrefs.GetInt("brojSpikes", 0);
		brojFlappy = PlayerPrefs.GetInt("brojFlappy", 0);
		brojFood = PlayerPrefs.GetInt("brojFood", 0);
	}
	
	public void PovecajSnowman () {
		brojTicTac += 1;
		Debug.Log("brojPaljenjaxo " + brojTicTac);
		PlayerPrefs.SetInt("brojTicTac", brojTicTac);
			// The check is >= rather than ==, so the request goes out on the 50th call (tally 49
			// to 50) and again on every later call.
			if(brojTicTac >= 50 || test) {
				int brojAch = 0;
				GameObject.Find("GooglePlay").SendMessage("OtkljucajAch", brojAch);
				
			}
		
	}
	
	public void PovecajJump() {
		brojJump += 1;
		Debug.Log("brojPaljenjajump " + brojJump);
		PlayerPrefs.SetInt("brojJump", brojJump);
			if(brojJump >= 50  || test) {
				int brojAch = 1;
				GameObject.Find("GooglePlay").SendMessage("OtkljucajAch", brojAch);
			}
		
	}
	
		public void PovecajSpikes() {
		brojSpikes += 1;
		Debug.Log("brojPaljenjaspikes " + brojSpikes);
		PlayerPrefs.SetInt("brojSpikes", brojSpikes);

			if(brojSpikes >= 50 || test) {
								int brojAch = 2;
				GameObject.Find("GooglePlay").SendMessage("OtkljucajAch", brojAch);

			}
		
	}
	

	public void PovecajFlappy() {
		brojFlappy += 1;
		Debug.Log("brojPaljenjaflappy " + brojFlappy);
		PlayerPrefs.SetInt("brojFlappy", brojFlappy);

			if(brojFlappy >= 50 || test) {

				int brojAch = 3;
				GameObject.Find("GooglePlay").SendMessage("OtkljucajAch", brojAch);

			}
		
	}
	
		public void PovecajFood() {
		brojFood += 1;
		Debug.Log("brojPaljenjafood " + brojFood);
		PlayerPrefs.SetInt("brojFood", brojFood);

			if(brojFood >= 50 || test) {
				int brojAch = 4;
				GameObject.Find("GooglePlay").SendMessage("OtkljucajAch", brojAch);

			}
		
	}

}
