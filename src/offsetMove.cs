using UnityEngine;

public class offsetMove : MonoBehaviour {
    Renderer rend;
    public float scrollSpeed = 0.5f;
    // Use this for initialization
    void Start () {
         rend = GetComponent<Renderer>();
    }
	
	// Update is called once per frame
	void Update () {
        float offset = Time.time * scrollSpeed;
        rend.material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
    }
}
