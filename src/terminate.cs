using UnityEngine;

public class terminate : MonoBehaviour {
    public GameObject Rock;
 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "rock")
        {
            // Each rock leaving through here is replaced by a new one at a random x on the top
            // edge, keeping the count steady.
            Instantiate(Rock,new Vector2(Random.Range(-7f,7f),4.8f),Quaternion.identity);
            Destroy(other.gameObject);
        }
        
    }

    public void RestartGame()
    {
        // Reloads the first scene in the build, resetting all state.
        Application.LoadLevel(0);
    }
}
