/*
 * Turns input axes into movement each frame: faces the input direction, sets velocity and plays
 * run, or plays idle with no input.
 */
using UnityEngine;

public class Player : MonoBehaviour
{

    private Rigidbody rBody;

    private Animation Ani;
    // Use this for initialization
    void Start()
    {

        rBody = GetComponent<Rigidbody>();
        Ani = GetComponent<Animation>();

    }

    // Update is called once per frame
    void Update()
    {
        float moveVertical = Input.GetAxis("Vertical");
        float moveHorizontal = Input.GetAxis("Horizontal");

        Vector3 movement = new Vector3(moveHorizontal, 0.0f, moveVertical);

        if (movement != Vector3.zero)
        {

            transform.rotation = Quaternion.LookRotation(movement);
            // Velocity is input times 4, so full diagonal input (1,0,1) gives about 5.66 units per
            // second.
            rBody.velocity = movement * 4;
            Ani.Play("run");
        }
        else
        {

            Ani.Play("idle");

        }
    }

}
