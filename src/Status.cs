/// <summary>
/// The mission being played and the scores a level hands on to the won page.
/// </summary>
public class Status {

	public static int currentlevel;
	public static int pointsScore;
	public static int bonus;
	public static int headShotsScore;
}
