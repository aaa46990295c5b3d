using UnityEngine;

/// <summary>
/// Kept alive across scene loads so one instance can survive every scene change.
/// </summary>
public class dontDestroy : MonoBehaviour {       

    void Awake ()
    {
        DontDestroyOnLoad (gameObject);
    }

    // Use this for initialization
    void Start () 
    {     
    }
    
    // Update is called once per frame
    void Update () {
        
    }


}
