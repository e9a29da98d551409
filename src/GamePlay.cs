/*
 * Once StartGame sets the start flag, each frame slides the truck and gate toward their targets
 * until the truck reaches its target's height, while the score rises by ten per second. After
 * that, every frame spawns a pair of path prefabs at horizontal offset x. Every 20 to 49 frames, x
 * drifts randomly inside ±1.5, or is pulled half a unit back toward the centre when outside.
 * Public toggle and select methods set animator "Play" flags and swap displayed sprites.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class GamePlay : MonoBehaviour {

    public Transform truck;
    public Transform target;
    public Transform Gate;
    public Transform GateTarget;
    private bool startgame;
    public Text score;
    private float scr;
    private bool Boxers;
    private bool Fanela;

    public List<Animator> Boxerat;
    public List<Animator> Fanelat;

    public List<Sprite> BoxersSprite;
    public List<Sprite> FanelatSprite;

    public SpriteRenderer CurrentBoxer;
    public SpriteRenderer CurrentFanela;
    private bool doOnce;
    public GameObject PathNodes;
    public GameObject pathInner;
    private float x;
    private float counter;

    private bool IsGenerate = true;
	void Start () {
        // The integer overload returns a whole number from 20 to 49, so the per-frame decrement of
        // one later lands exactly on zero.
        counter = Random.Range(20, 50);
	}
	
	// Update is called once per frame
	void Update () {
        if (startgame)
        {
            if (!doOnce)
            {
                truck.position = Vector3.MoveTowards(truck.position, target.position, 0.1f);
                Gate.position = Vector3.MoveTowards(Gate.position, GateTarget.position, 0.2f);
            }
            // Once the truck's y reaches the target's y, doOnce latches true, which stops the
            // movement above and starts path spawning below; nothing here resets it.
            if (truck.position.y <= target.position.y)
                doOnce = true;

            // Example: after 2.5 seconds scr is 25, shown truncated as "Score: 25".
            scr += Time.deltaTime * 10;
            score.text = "Score: " + ((int)scr).ToString();
            
        }
        if(doOnce)
        {
            Instantiate(PathNodes, new Vector3(x, -5, 0), Quaternion.identity);
            Instantiate(pathInner, new Vector3(x, -5, 0), Quaternion.identity);

            counter -= 1;
            if (counter == 0)
            {
                // Example: x = 1.4 shifts by a random amount between -0.5 and 0.5, while x = 1.6
                // steps back to 1.1.
                if (x >= -1.5f && x <= 1.5f)
                {
                    x += Random.Range(-0.5f, 0.5f);
                }
                else
                {
                    if (x < -1.5f)
                    {
                        x += 0.5f;
                    }
                    else if (x > 1.5f)
                    {
                        x -= 0.5f;
                    }
                }

                 counter = Random.Range(20, 50);
            }
            

        }
	}
    /// <summary>
    /// Spawns a path pair at the top (y 4.2), adds counter to x, and holds IsGenerate false for 0.1
    /// seconds. Outside ±2 it sets counter to a small random step.
    /// </summary>
    IEnumerator GenerateNode()
    {
        Instantiate(PathNodes, new Vector3(x, 4.2f, 0), Quaternion.identity);
        Instantiate(pathInner, new Vector3(x, 4.2f, 0), Quaternion.identity);

        x += counter;
        IsGenerate = false;
        yield return new WaitForSeconds(0.1f);
        if (x <= -2 || x >= 2)
        {
            counter = Random.Range(-0.1f, 0.1f);
        }

        IsGenerate = true;
    }
    public void StartGame()
    {
        startgame = true;
        GetComponent<AudioSource>().Play();
    }
    public void ToggleBoxers()
    {
        Boxers = !Boxers;
        print(Boxers);
        foreach (Animator anim in Boxerat)
        {
            anim.SetBool("Play", Boxers);
        }
    }
    public void ToggleFanela()
    {
        Fanela = !Fanela;

        foreach (Animator anim in Fanelat)
        {
            anim.SetBool("Play", Fanela);
        }   
    }
    /// <summary>
    /// boxerNo must be a valid index into BoxersSprite, otherwise the list indexer throws.
    /// </summary>
    public void SelectBoxer(int boxerNo)
    {
        CurrentBoxer.sprite = BoxersSprite[boxerNo];
    }
    public void SelectFanela(int FanelaNo)
    {
        CurrentFanela.sprite = FanelatSprite[FanelaNo];
    }
              
}
