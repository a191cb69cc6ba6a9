/*
 * Lets the attached object remove itself through Delete.
 */
using UnityEngine;

public class UseReady : MonoBehaviour 
{
    public void Delete()
    {
        Destroy(this.gameObject);
    }
}
