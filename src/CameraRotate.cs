/*
 * Drives a free-look camera for the ROMA status, active only while StatusControl on the object
 * named "ControlObject" reports ROMA. Update turns finger drags into the accumulated angles x and
 * y. LateUpdate clamps them, scales them by 0.2 into a rotation, and moves the rigidbody along
 * that rotation at a fixed height. OnEnable and ResetAll snap the camera back to _referenceObj,
 * and OnEnable also reseeds x and y from the current angles.
 */
using UnityEngine.UI;
using UnityEngine;



/// <summary>
/// 罗马教堂摄像机镜头旋转
/// </summary>
public class CameraRotate : MonoBehaviour
{
    public Image img;
    public float xSpeed = 250.0f;
    public float ySpeed = 120.0f;

    public float yMinLimit = -20f;
    public float yMaxLimit = 80f;

    public float x;
    public float y;
    public GameObject _referenceObj;//参考对象 
    public Rigidbody _rigibody;//刚体
    /// <summary>
    /// Set false in OnEnable and read as the gate between the one-finger and two-finger branches of
    /// Update.
    /// </summary>
    bool ismove;
   
      //移动速度
    public float speed = 2;

    /// <summary>
    /// Planar move input: x is strafe and y is forward; it stays zero unless another script assigns
    /// it.
    /// </summary>
    private Vector2 movepos = Vector2.zero;




    void OnEnable()
    {
        //重置
        ismove = false;
        transform.position = _referenceObj.transform.position;
        Vector3 angles = transform.eulerAngles;
        // x and y are the yaw and pitch before LateUpdate's 0.2 scaling.
        x = angles.y / 0.2f;
        y = angles.x / 0.2f;
    }
    /// <summary>
    /// Moves the camera back to the reference point but keeps the rotation and the x and y values.
    /// </summary>
    public void ResetAll()
    {
        //重置
        transform.position = _referenceObj.transform.position;
        
    }
    void Update()
    {
        // The lookup runs every frame, so an object named "ControlObject" with a StatusControl
        // must exist for the whole scene.
        if (GameObject.Find("ControlObject").GetComponent<StatusControl>().Status != StatusControl.ActionStatus.ROMA)
            return;
      
        //循环环绕主体时，手在屏幕上一滑动，我们将滑动的距离转化为旋转角度赋给相机的transform，从而实现相机绕主体的环绕    
        //单点触摸，水平上下旋转   
        if (Input.touchCount == 1 && !ismove)
        {
            
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                // Mathf.Round snaps the axis to whole steps, so an axis of 0.4 adds nothing while
                // 0.6 adds 250*0.02 = 5 to x, which is 1 degree of yaw after the 0.2 scaling.
                x += Mathf.Round(Input.GetAxis("Mouse X")) * xSpeed * 0.02f;
                y -= Mathf.Round(Input.GetAxis("Mouse Y")) * ySpeed * 0.02f;
            }
        }
        // 多点（2点）触摸，垂直方向旋转    
        if (Input.touchCount == 2 && ismove)
        {
            if (Input.GetTouch(1).phase == TouchPhase.Moved)
            {
                x += Mathf.Round(Input.GetAxis("Mouse X")) * xSpeed * 0.001f;
                y -= Mathf.Round(Input.GetAxis("Mouse Y")) * ySpeed * 0.001f;
            }
        }
    }

    void LateUpdate()
    {

        if (GameObject.Find("ControlObject").GetComponent<StatusControl>().Status != StatusControl.ActionStatus.ROMA)
            return;

        // The clamp works on the unscaled y, so with the default limits of -20 and 80 the pitch
        // stays between -4 and 16 degrees.
        y = ClampAngle(y, yMinLimit, yMaxLimit);
        //乘0.2f表示旋转时不是特别灵敏                    
        float roundspeed = 0.2f;
        Quaternion rotation = Quaternion.Euler(y * roundspeed, x * roundspeed, 0);   
        transform.rotation = rotation;
        


        //移动，左、右、前、后
        float movespeedX = movepos.x;
        float movespeedZ = movepos.y;
        // TRS with zero translation and unit scale only rotates the vector, so forward and right
        // follow the camera's pitch and yaw before being scaled by speed and deltaTime.
        Vector3 pos = transform.position+(Matrix4x4.TRS(Vector3.zero, rotation, Vector3.one).MultiplyPoint(Vector3.forward) * movespeedZ + Matrix4x4.TRS(Vector3.zero, rotation, Vector3.one).MultiplyPoint(Vector3.right) * movespeedX) * speed * Time.deltaTime;
        // The rigidbody is placed rather than the transform, and the height is pinned at 1.5
        // whatever the pitch.
        _rigibody.position = new Vector3(pos.x, 1.5f, pos.z);
        

    }



    void OnGUI()
    {

    }

    /// <summary>
    /// Shifts the angle by one full turn when it lies beyond ±360, then clamps it, so 370 becomes
    /// 10 before the clamp.
    /// </summary>
    float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360)
        {
            angle += 360;
        }
        if (angle > 360)
        {
            angle -= 360;
        }
        return Mathf.Clamp(angle, min, max);
    }

   
	
}
