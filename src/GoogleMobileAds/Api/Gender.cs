/*
 * Three gender values; Unknown is first, so it is the enum's default.
 */
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum Gender
	{
		Unknown,
		Male,
		Female
	}
}
