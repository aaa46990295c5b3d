/*
 * On Android, the back key shows the exit panel, and the same script on objects named "yes" or
 * "no" either quits the app or hides that panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

public class KeyBackClick : MonoBehaviour {

	ShowAdmob obj;
    public GameObject exit;

	// Use this for initialization
	void Start () 
	{
    }
	
	// Update is called once per frame
	void Update ()
    {
        if(Application.platform == RuntimePlatform.Android)
        {
            if(Input.GetKeyDown(KeyCode.Escape))
            {
                exit.SetActive(true);
            }
        }   
    }

    /// <summary>
    /// Unity calls this only for objects with a collider, and the object's name picks the action,
    /// so renaming "yes" or "no" stops it working.
    /// </summary>
    void OnMouseDown()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (this.gameObject.name.Equals("yes"))
            {             
                Application.Quit();
            }
            if (this.gameObject.name.Equals("no"))
            {
                exit.SetActive(false);
            }
        }
    }
}
