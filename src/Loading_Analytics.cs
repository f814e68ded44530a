using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading_Analytics : MonoBehaviour {

    public GameObject onBoarding;

    // Use this for initialization
    void Start () {
		
	}
}
