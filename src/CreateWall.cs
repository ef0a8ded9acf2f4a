using UnityEngine;

/// <summary>
/// Start and Update do nothing yet, so adding this component has no effect.
/// </summary>
public class CreateWall : MonoBehaviour
{
	
    // Use this for initialization
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {

    }
}
