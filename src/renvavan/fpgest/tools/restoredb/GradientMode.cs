/*
 * Lists gradient directions: vertical, horizontal and diagonal, plus centered vertical and
 * horizontal.
 */
namespace renvavan.fpgest.tools.restoredb
{
	public enum GradientMode
	{
		Vertical,
		VerticalCenter,
		Horizontal,
		HorizontalCenter,
		Diagonal
	}
}
