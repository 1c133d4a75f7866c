using UnityEngine;

public class zhadan : MonoBehaviour {

    public GameObject Boom;
    /// <summary>
    /// Static, so all bombs share one count; a third explosion of any bomb reaches zero.
    /// </summary>
    static int count = 3;
	// Use this for initialization
	void Start () {
	
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "diren" || other.tag == "Player")
        {
            Audio.Instance.PlayBomb();
            Instantiate(Boom, transform.position, Quaternion.identity);
            Destroy(other.gameObject);
            Destroy(gameObject);
            // A bomb touched by the player counts too, but never wins.
            count--;

            if (other.tag == "Player")
            {
                Fail.txt.SetActive(true);
            }



            else if (count == 0)
            {
                Victory.txt.SetActive(true);
            }

        }
    }
	
}
