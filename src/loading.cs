/*
 * Fills a slider at 40 units per second from zero and shows the truncated percentage. It sets the
 * static loading_Complete once the slider reaches 100, after about 2.5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class loading : MonoBehaviour {

    public Slider laoding;
    public static bool loading_Complete;
    public Text LodingText;
    public int convert;

    void Start () {
        laoding.value = 0;
        loading_Complete = false;
    }
	
	void Update () {

        laoding.value += 40f*Time.deltaTime;
        LodingText.text = (int)(laoding.value) + " %";
        if (laoding.value >= 100)
        {
          
            loading_Complete = true;
        }

    }
}
