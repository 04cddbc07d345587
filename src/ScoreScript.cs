using UnityEngine.UI;
using UnityEngine;

public class ScoreScript : MonoBehaviour
{
    public static int score;
    public Text scoreText;
    // Start is called before the first frame update
    void Start()
    {
        // The score is static, so it must be reset explicitly on each scene load.
        score = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // Rewritten every frame so changes from PlayerScript show immediately.
        scoreText.text = "Score = " + score;
    }
}
