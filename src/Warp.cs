/// <summary>
/// Holds three shared static ints, each starting at 0, that any code can change.
/// </summary>
public class Warp
{
	public static int tnfb = 0;
	public static int tnbg = 0;
	public static int tnlp = 0;
}
