/// <summary>
/// Stage weather, as Data_Stage_Info m_Weather carries it (0 = clear).
/// </summary>
public enum eWEATHER
{
	NONE = 0,
	NIGHT = 1,
	RAIN = 2,
}
