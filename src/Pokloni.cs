/*
 * Shows one random child and hides the rest on Start and on each enable; Random.Range's exclusive
 * upper bound keeps broj below childCount, and with no children nothing changes.
 */
using UnityEngine;

public class Pokloni : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		UkljuciDete();
	}
	
	void OnEnable()
	{		
		UkljuciDete();
	}
	
	void UkljuciDete()
	{
		int broj = Random.Range(0,transform.childCount);
        for (int i = 0; i < (transform.childCount); i++)
        {
            if (i == broj)
            {
                transform.GetChild(i).gameObject.SetActive(true);
            }
            else
            {
                transform.GetChild(i).gameObject.SetActive(false);
            }
        }
	}
	
	
	
}
