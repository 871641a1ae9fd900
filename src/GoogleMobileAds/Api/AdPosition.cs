/*
 * Where a banner sits on screen; it is passed when the banner is created.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top,
		Bottom
	}
}
