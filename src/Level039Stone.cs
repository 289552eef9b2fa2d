using UnityEngine;

public class Level039Stone : MonoBehaviour {
	/// <summary>
	/// камень с механизмом.
	/// </summary>
	public bool isEnabled;
	private AudioSource moving;
	// Use this for initialization
	void Start () {
		moving = gameObject.GetComponent<AudioSource>();
	}

	void OnTouchDrag(Vector2 pos)
	{
		// The dragging sound starts only after the rod is assembled and never restarts while still
		// playing.
		if(!moving.isPlaying && isEnabled){
			moving.Play();
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
