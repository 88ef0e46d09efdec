/*
 * On enable and on app resume, asks the Komunikacija object to run ProveriDownload. PodesiIkonice
 * hides or shows the icons from a string.
 */
using UnityEngine;

public class DownloadIcons : MonoBehaviour {
	public GameObject[] DecaIkonice;

	void OnEnable() {
		GameObject.Find("Komunikacija").SendMessage("ProveriDownload");
	}
	
	void OnApplicationPause(bool paused)
	{

		if (paused == false) //app resume
		{
	GameObject.Find("Komunikacija").SendMessage("ProveriDownload");
		}
	}
	
	public void PodesiIkonice(string poruka) {
	
		// Icon i is hidden when character i is 'i' and shown otherwise, so the string needs at
		// least one character per icon.
		for(int i = 0; i< DecaIkonice.Length; i++)  {
			if(poruka[i] == 'i') {

			DecaIkonice[i].SetActive(false);
			} else{
			
					
			DecaIkonice[i].SetActive(true);
			}
		}
	
		
}
}
