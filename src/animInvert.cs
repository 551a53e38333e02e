/*
 * Drives an Animator flag: blinck clears isClk and restarts Roll, and unblinck sets isClk again.
 */
using UnityEngine;

public class animInvert : MonoBehaviour
{

    public void blinck()
    {
        GetComponent<Animator>().SetBool("isClk", false);
        // Layer -1 with normalized time 0 plays Roll from its start.
        GetComponent<Animator>().Play("Roll",-1,0);
    }
    public void unblinck()
    {
        GetComponent<Animator>().SetBool("isClk", true);
    }
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
