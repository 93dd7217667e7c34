/// <summary>
/// Names four time units, in ascending order from seconds to days.
/// </summary>
public enum EnumTimeType
{
	Seconds,
	Minutes,
	Hours,
	Days
}
