/// <summary>
/// MVRRegisterController calls this with true only for an ACTIVE register response.
/// </summary>
public interface IMVRPremiumListener
{
	void OnPremiumResponse(bool premium);
}
