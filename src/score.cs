/*
 * Counts the shown text up by one, from zero to 500.
 */
using UnityEngine;
using UnityEngine.UI;

public class score : MonoBehaviour {
    public Text ScoreText;
	private int i;
	private int Score = 500;
    public float timer;
    public float CountInterval = .05f;


    // Update is called once per frame
    void Update () {
        // With the 200 factor, any frame longer than 0.25 ms reaches the 0.05 interval, so the
        // count rises about once per frame.
        timer += Time.deltaTime*200;
        if (i < Score && timer >= CountInterval)
        {
            i++;
            ScoreText.text = i.ToString();
            timer = 0f;
        }
    }

}
