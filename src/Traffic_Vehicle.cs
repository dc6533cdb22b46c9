using UnityEngine;

public class Traffic_Vehicle : MonoBehaviour {
	Transform cube;
	/// <summary>
	/// The speed.
	/// </summary>
	public float speed;
	// Use this for initialization
	void Start () {
		cube = GameObject.FindGameObjectWithTag ("Fire").transform;
		
	}
	// Update is called once per frame
	void Update () {
		cube = GameObject.FindGameObjectWithTag ("Fire").transform;
		transform.Translate (Vector3.right * Time.deltaTime * speed);
		// Facing is reset toward the "Fire" object each frame, so the next local-right step runs
		// sideways to it.
		transform.LookAt (cube);
	
	}
}
