using System;

/// <summary>
/// Time helpers; TickSec gives the current time in whole seconds, used to make request URLs unique.
/// </summary>
public class TimeHelper
{
		public static long TickSec()
		{
				return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}
}
