/*
 * Handles particles hitting other objects: objects tagged "Coin" are destroyed, and "border" or
 * "inner" hits set the emitter's start colour to red or yellow.
 */
using UnityEngine;

public class ParticleCollision : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnParticleCollision(GameObject obj)
    {
        if (obj.tag.Equals("Coin"))
        {
            Destroy(obj);
        }
        else if (obj.tag.Equals("border"))
        {
            // startColor only affects particles emitted after this point, so particles already
            // alive keep their colour.
            GetComponent<ParticleSystem>().startColor = Color.red;
        }

        else if (obj.tag.Equals("inner"))
        {
            GetComponent<ParticleSystem>().startColor = Color.yellow;
        }
    }
}
