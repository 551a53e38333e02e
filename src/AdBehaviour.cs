/*
 * MonoBehaviour component whose Start and Update hooks are both empty.
 */
using UnityEngine;

public class AdBehaviour : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {

    }
}
