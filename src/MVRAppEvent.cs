// Sent to the tracking service as its number (event_id).
public enum MVRAppEvent
{
	CUSTOM, LEVEL_COMPLETED
}
