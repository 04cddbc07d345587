using UnityEngine;
public class Cube2Script : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Spawns at the right edge, halfway up, using bounds GeneralScript sets in its Start.
        transform.position = new Vector3(GeneralScript.right, GeneralScript.top/2, 0f);
    }

    // Update is called once per frame
    void Update()
    {
        // Slides left at 5 units per second regardless of frame rate.
        transform.Translate(-5f*Time.deltaTime, 0f, 0f);
        if (transform.position.x < GeneralScript.left)
        {
            Destroy(gameObject);
        }
    }
}
