using UnityEngine;

public class Destroy : MonoBehaviour {

    public float lifetime = 2f;

    // Use this for initialization
    void Awake () {
        // Removes spawned effects after lifetime seconds, default 2.
        Destroy(gameObject, lifetime);
	}
	
}
