using UnityEngine;

/// <summary>
/// Removes itself when it touches an object tagged Traffic.
/// </summary>
public class Characters : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Traffic")
		{
			Destroy(this.gameObject);
		}
	}
}
