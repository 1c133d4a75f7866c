/*
 * Static access to the most recently awakened object's AudioSource, played on request.
 */
using UnityEngine;

public class Audio : MonoBehaviour {

    public static Audio Instance;

    // Use this for initialization
    void Awake () {
        Instance = this;
	}

    public void PlayBomb()
    {

        GetComponent<AudioSource>().Play();
    }
	
}
