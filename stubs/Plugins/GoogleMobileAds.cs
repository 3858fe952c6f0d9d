// Stand-ins for the ad SDK types that the two client interfaces in src/GoogleMobileAds/Common name.
namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
	}
}
