using UnityEngine;
public class CubeScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Spawns at the left edge on the vertical centre line.
        transform.position = new Vector3(GeneralScript.left, 0f, 0f);
    }

    // Update is called once per frame
    void Update()
    {
        // Slides right at 5 units per second.
        transform.Translate(5f*Time.deltaTime, 0f, 0f);
        if (transform.position.x > GeneralScript.right)
        {
            Destroy(gameObject);
        }
    }
}
