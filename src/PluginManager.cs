using UnityEngine;
using LitJson;

public class PluginManager : MonoBehaviour {
    // Use this for initialization
    void Start () {
       
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Btn()
    {
        // Loads the scene at build index 1, so scene order in the build settings decides the
        // target.
        Application.LoadLevel(1);
    }
}
