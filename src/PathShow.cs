using UnityEngine;

public class PathShow : MonoBehaviour {

    public Transform scene;//圣彼德教堂
    

	// Use this for initialization
	void Start () {
       
        
        
	}
	
	// Update is called once per frame
	void Update () {
       
    }

    void OnGUI()
    {
      

    }



}
