public enum MVRBillingState
{
	/// <summary>
	/// OK is 0, so a state left at its default reads as OK.
	/// </summary>
	OK, WARNING, ERROR, UNKNOWN
}
