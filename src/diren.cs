/*
 * Chases the object tagged Player: under 6 units away it faces it and moves at 2 units per second,
 * under 2 it destroys the player and shows the fail text, else it idles.
 */
using UnityEngine;

public class diren : MonoBehaviour {

    private Rigidbody rBody;

    private Animation Ani;

    private Transform Player;

    void Start()
    {
        rBody = GetComponent<Rigidbody>();

        Ani = GetComponent<Animation>();

        Player = GameObject.FindWithTag("Player").transform;
    }

    void Update()
    {
        // Once the player is destroyed, Unity's null comparison makes every enemy idle.
        if (Player == null)
        {
            Ani.Play("idle");
            return;
        }

        float distance = Vector3.Distance(transform.position,Player.position);

        if (distance < 2)
        {


            Destroy(Player.gameObject);

            Fail.txt.SetActive(true);
            Ani.Play("idle");

        }
        else if (distance < 6)
        {

            transform.LookAt(Player.position);

            rBody.velocity = transform.forward * 2;
            Ani.Play("move");
                
        }
        else
        { Ani.Play("idle"); }
    }
	

}
