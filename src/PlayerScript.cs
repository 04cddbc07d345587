/*
 * Places the player at a random x on the bottom edge and steers it with input. It scores by
 * crossing the top or bottom edges, wraps across the side edges, and ends the game on touching an
 * enemy.
 */
using UnityEngine;
public class PlayerScript : MonoBehaviour
{
    // Start is called before the first frame update
    public float playerSpeed = 1f;
    void Start()
    {
        float randomX = Random.Range(GeneralScript.left, GeneralScript.right);
        transform.position = new Vector3(randomX, GeneralScript.bottom, 0f);
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(0f, 0f, Input.GetAxis("Horizontal") * playerSpeed, Space.Self);
        // Thrust runs along the rotated local up axis, so the heading set on the previous line
        // decides the direction.
        transform.Translate(0f, Input.GetAxis("Fire1") * Time.deltaTime * playerSpeed, 0f, Space.Self);

        // Leaving the top adds a point and re-enters at the bottom. Leaving the bottom costs a
        // point and re-enters at the top.
        if (transform.position.y > GeneralScript.top)
        {
            ScoreScript.score++;
            transform.position = new Vector3(transform.position.x, GeneralScript.bottom, transform.position.z);
        }
        if (transform.position.y < GeneralScript.bottom)
        {
            ScoreScript.score--;
            transform.position = new Vector3(transform.position.x, GeneralScript.top, transform.position.z);
        }
        if (transform.position.x < GeneralScript.left)
        {
            transform.position = new Vector3(GeneralScript.right, transform.position.y, transform.position.z);
        }
        if (transform.position.x > GeneralScript.right)
        {
            transform.position = new Vector3(GeneralScript.left, transform.position.y, transform.position.z);
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag.Equals("Enemy"))
        {
            Destroy(this.gameObject);
            // GeneralScript checks this flag every frame to show the game-over sprite. Destroy
            // only takes effect after the frame, so these lines still run.
            GeneralScript.gameOverTrue = true;
            print ("OnTriggerEnter");
        }
    }
}
