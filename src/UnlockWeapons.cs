using UnityEngine;
using UnityEngine.UI;

public class UnlockWeapons : MonoBehaviour {
	
	/// <summary>
	/// The selected image.
	/// </summary>
	public GameObject select;	//To show that this vehicle is selected.

	/// <summary>
	/// The weapon money.
	/// </summary>
	public GameObject weaponMoney;


	void Start () {
		// The saved value is keyed by the parent object's name and must equal "Unlocked" exactly,
		// case included.
		if (PlayerPrefs.GetString (transform.parent.gameObject.name, "locked") == "Unlocked") { //If unlocked 
			GetComponent<Image> ().enabled = false;
			select.GetComponent<Image> ().enabled = true;
			weaponMoney.SetActive (false);
			// The lock overlay removes itself once the item shows as bought.
			Destroy (this.gameObject);

		}
	}

	
}
