/*
 * Orbits the camera around target for the OTHERCHURCH status, and does nothing in any other
 * status. One-finger drags change the yaw x and pitch y. A two-finger pinch moves distance in
 * steps of 0.05. LateUpdate places the camera distance units behind target along the rotation
 * built from y and x. changeInsideOff and changeInsideOn only toggle the Camera component, and the
 * input handling keeps running.
 */
using UnityEngine;
public class FingerControl : MonoBehaviour
{
    public Transform target;
    public float distance = 10f;
    public float xSpeed = 250.0f;
    public float ySpeed = 120.0f;

    public float yMinLimit = -20f;
    public float yMaxLimit = 80f;

    public float x;
    public float y;

    //两手指记录旧的位置
    private Vector2 oldPosition1;
    private Vector2 oldPosition2;
    /// <summary>
    /// Set false in Start; no shown code reads it.
    /// </summary>
    public bool inAxisDarg;

    void Start()
    {
        // The starting yaw of 165 degrees and pitch of 0 set the first orbit view, since
        // LateUpdate uses these raw values with no scaling.
        x = 165;
        y = 0;
        inAxisDarg = false;
    }

    void Update()
    {
        if (GameObject.Find("ControlObject").GetComponent<StatusControl>().Status != StatusControl.ActionStatus.OTHERCHURCH)
            return;
        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                // Drags that start in the bottom 15% of the screen are ignored, so on a
                // 1080-pixel-high screen only points above 162 pixels rotate the view.
                if (Input.mousePosition.y > Screen.height * 0.15f)
                {
                    x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
                    y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
                }
            }
        }
        //如果有两个手指头
        if (Input.touchCount > 1)
        {
            //判断第二个手指头的触屏状态
            if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
            {
                //记录新的触碰位置
                Vector3 touch0 = Input.GetTouch(0).position;
                Vector3 touch1 = Input.GetTouch(1).position;
                // The spread is compared with the positions saved the last time a finger moved,
                // and those start as zero vectors.
                if (isEnlarge(oldPosition1, oldPosition2, touch0, touch1))
                {
                    //放大
                    if (distance > 3)
                    {

                        // Spreading the fingers moves the camera closer. From the default of 10 it
                        // drops in 0.05 steps until it is no longer above 3.
                        distance -= 0.05f;
                    }

                }
                else
                {
                    //缩小
                    if (distance < 8)
                    {
                        // Pinching moves the camera away, but only while distance is below 8. A
                        // distance already at 8 or more, such as the default 10, does not grow.
                        distance += 0.05f;
                    }

                }
                //改变视角大小
                oldPosition1 = touch0;
                oldPosition2 = touch1;
            }

        }



    }

    void LateUpdate()
    {



        if (GameObject.Find("ControlObject").GetComponent<StatusControl>().Status != StatusControl.ActionStatus.OTHERCHURCH)
            return;
        if (target)
        {
            y = ClampAngle(y, yMinLimit, yMaxLimit);

            var rotation = Quaternion.Euler(y, x, 0);
            // Offsetting by (0,0,-distance) in rotated space puts the camera behind target along
            // its own forward, so it always faces target. With y = 0 and x = 165 it sits 10 units
            // back on a heading of 165 degrees.
            var position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.transform.position;

            transform.rotation = rotation;
            transform.position = position;
        }
    }

    //判断两根手指是放大还是缩小
    bool isEnlarge(Vector2 old1, Vector2 old2, Vector2 new1, Vector2 new2)
    {

        // Euclidean spread of the previous pair; l2 below is the spread of the current pair.
        float l1 = Mathf.Sqrt((old1.x - old2.x) * (old1.x - old2.x) + (old1.y - old2.y) * (old1.y - old2.y));
        float l2 = Mathf.Sqrt((new1.x - new2.x) * (new1.x - new2.x) + (new1.y - new2.y) * (new1.y - new2.y));
        // The comparison is strict, so an unchanged spread counts as a pinch and nudges distance
        // outward.
        if (l1 < l2)
        {
            return true;//放大
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Shifts the angle by one full turn past ±360, then clamps it to [min, max].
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


    public void changeInsideOff()
    {

        this.GetComponent<Camera>().enabled = false;
    }

    public void changeInsideOn()
    {

        this.GetComponent<Camera>().enabled = true;
    }


}
