using UnityEngine;

public class DestoryItem : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Anything that has scrolled off every camera is removed, so it needs a SpriteRenderer.
        if (!gameObject.GetComponent<SpriteRenderer>().isVisible)
        {
            Destroy(gameObject);
        }
	}
}
