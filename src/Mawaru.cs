/// <summary>
/// Holds one shared static int, starting at 0, that any code can change.
/// </summary>
public class Mawaru
{
	public static int dwn = 0;
}
