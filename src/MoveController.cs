/*
 * Listens to the EasyJoystick move and move-end events while the component is enabled. Both
 * handlers return early unless the joystick is named "EasyJoystick", and otherwise do nothing.
 */
using UnityEngine;
public class MoveController : MonoBehaviour
{



    void OnEnable()
    {


        EasyJoystick.On_JoystickMove += OnJoystickMove;
        EasyJoystick.On_JoystickMoveEnd += OnJoystickMoveEnd;

    }
    //unSubscribe event
    void OnDisable()
    {

        // The events are static, so removing the handlers here stops calls into a disabled or
        // destroyed component. Removing them again in OnDestroy is harmless.
        EasyJoystick.On_JoystickMove -= OnJoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= OnJoystickMoveEnd;

    }
    //Unsubscribe
    void OnDestroy()
    {

        EasyJoystick.On_JoystickMove -= OnJoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= OnJoystickMoveEnd;

    }

    void OnJoystickMoveEnd(MovingJoystick move)
    {
        if (move.joystickName != "EasyJoystick") return;
       
    }

    void OnJoystickMove(MovingJoystick move)
    {
        if (move.joystickName != "EasyJoystick")//摇杆的名称
            return;
        

    }

}
