// Stand-ins for the ad SDK types that the two client interfaces in 002_GoogleMobileAds name.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
	}
}
