/// <summary>
/// Carries a request status and a request message as plain strings.
/// </summary>
public class UpgradeControllerResponse
{
    public string requestStatus { get; set; }
    public string requestMessage { get; set; }
}
