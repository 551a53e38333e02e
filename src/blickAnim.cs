/*
 * Animator helper in which blinck clears isClk and replays Roll from its start, and unblinck sets
 * isClk back.
 */
using UnityEngine;

public class blickAnim : MonoBehaviour
{
    
    public void blinck()
    {
        GetComponent<Animator>().SetBool("isClk",false);
        GetComponent<Animator>().Play("Roll", -1, 0);
    }
    public void unblinck()
    {
        GetComponent<Animator>().SetBool("isClk", true);
    }
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
