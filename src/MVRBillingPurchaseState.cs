// FAILED comes first, so a test environment left unset grants no purchase.
public enum MVRBillingPurchaseState
{
	FAILED, CANCELED, COMPLETED
}
