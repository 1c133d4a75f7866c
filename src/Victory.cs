using UnityEngine;

public class Victory : MonoBehaviour {

        public static GameObject txt;

	// Use this for initialization
	void Start () {

        // Must run before anything shows the text, or txt is null.
        txt = GameObject.Find("victory");
        txt.SetActive(false);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
