/// <summary>
/// Codes for ad networks and rewarded-video kinds; EMPTY (-1) means none.
/// </summary>
public enum AdNetwork
{
	EMPTY = -1,
	ADMOBINTERSTITIAL = 0,
	CHARTBOOST = 1,
	UNITYADS = 2,
	UNITYADSREWARDEDVIDEO = 3,
	CHARTBOOSTREWARDEDVIDEO = 4,
}
