using System.Drawing;

/// <summary>
/// The program's logo. The art is missing, so it is a blank placeholder of the logo's size.
/// </summary>
internal static class LocalizedResources
{
	public static Bitmap GetBitmap() { return new Bitmap(48, 50); }
}
