/// <summary>
/// Battle control scheme, saved as "CONTROLL_TYPE".
/// </summary>
public enum eCONTROLL_TYPE
{
	AUTO_SHOT = 0,
	STICK = 1,
	JOYSTICK = 2,
}
