// Stand-in for the ad service's interstitial: no ad, no network, no money. Show counts the ad and
// reports it closed at once.
using System;

namespace Ads
{
	public static class Interstitial
	{
		public static int shownCount;

		public static void Show(Action onClosed)
		{
			shownCount++;
			onClosed();
		}
	}
}
