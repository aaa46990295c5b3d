using UnityEngine;

/// <summary>
/// Has no behaviour of its own; empty Start and Update only.
/// </summary>
public class musicButton : MonoBehaviour {

    // Use this for initialization
    void Start () {
        
    }
    
    // Update is called once per frame
    void Update () {
        
    }
}
