/*
 * Computes the screen edges from the main camera into static fields the other scripts read, spawns
 * both enemy prefabs every 51 frames, reloads the scene on Escape, and shows the game-over sprite
 * once the shared flag is set.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GeneralScript : MonoBehaviour
{
    public static float bottom, top, left, right;
    public Transform enemy, enemy2;
    public float timeCount;
    public GameObject gameOverPtr;
    public static bool gameOverTrue;
    // Start is called before the first frame update
    void Start()
    {
        gameOverPtr.GetComponent<SpriteRenderer>().enabled = false;
        gameOverTrue = false;
        // Orthographic size is half the view height, so size 5 at a 16:9 aspect gives top 5 and
        // right about 8.89.
        top = Camera.main.orthographicSize;
        bottom = - top;
        right = top * Camera.main.aspect;
        left = - right;
    }

    // Update is called once per frame
    void Update()
    {
        // This counts frames, not seconds: at 51 the check passes, both enemies spawn and the
        // count restarts at 0.
        timeCount++;
        if (timeCount > 50)
        {
            Instantiate(enemy, transform.position, transform.rotation);
            Instantiate(enemy2, transform.position, transform.rotation);
            timeCount = 0;
        }
        print (timeCount);
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
        if (gameOverTrue)
        {
            gameOverPtr.GetComponent<SpriteRenderer>().enabled = true;
        }
    }
}
