/*
 * Converts density-independent pixels to device pixels through an extension method on Context.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace insuremax
{
		static class DensityExtensions
		{
				/// <summary>
				/// A shared buffer that is refilled from the display on every call.
				/// </summary>
				static readonly DisplayMetrics displayMetrics = new DisplayMetrics();

				public static int ToPixels(this Context ctx, int dp)
				{

						ctx.GetSystemService(Context.WindowService).JavaCast<IWindowManager>().DefaultDisplay.GetMetrics(displayMetrics);
						var pixels = displayMetrics.Density;

						// Adding 0.5 before truncating rounds the result: 10 dp at density 2.625
						// gives 26.25 + 0.5 = 26.75, which returns 26.
						return (int)((dp * pixels) + 0.5f);
				}
		}
}
