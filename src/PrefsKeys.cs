/// <summary>
/// Keys of Prefs; the member names are the saved keys.
/// </summary>
public enum PrefsKeys
{
	isAgreeGDPR,
	isFirstPlay,
	is_GDPR_EU_Country,
	userSuppotUUID,
}
