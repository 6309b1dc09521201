/*
 * Attaches as a component whose Start and Update hooks do nothing.
 */
using UnityEngine;


public class EmptyBehaviour : MonoBehaviour
{
   
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }
}
