// Replaces the EasyJoystick asset: only the static move events and the joystick's name that they carry.
public class MovingJoystick
{
    public string joystickName;
}

public class EasyJoystick
{
    public delegate void JoystickMoveHandler(MovingJoystick move);

    public static event JoystickMoveHandler On_JoystickMove;

    public static event JoystickMoveHandler On_JoystickMoveEnd;
}
