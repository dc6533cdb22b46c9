/*
 * A pickup: when a Vehicle touches it, it plays its sound, adds 6 coins and removes itself.
 */
using UnityEngine;

public class Coins : MonoBehaviour
{
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Vehicle")
		{
			GetComponent<AudioSource>().enabled = true;
			PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins", 0) + 6);
			// The short delay lets the sound start before the object is destroyed.
			Invoke("destroy", .15f);
		}
	}
	void destroy()
	{
		Destroy(this.gameObject);
	}
}
