using System.Drawing;

/// <summary>
/// The program's icons. The art is missing, so each is a blank 16 by 16 placeholder.
/// </summary>
internal static class Icons
{
	public static Bitmap Tick() { return new Bitmap(16, 16); }
	public static Bitmap Cross() { return new Bitmap(16, 16); }
	public static Bitmap ga() { return new Bitmap(16, 16); }
	public static Bitmap fa() { return new Bitmap(16, 16); }
}
