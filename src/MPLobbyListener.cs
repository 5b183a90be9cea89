/// <summary>
/// Callbacks a lobby implements to show a status message and hide itself.
/// </summary>
public interface MPLobbyListener
{
	void SetLobbyStatusMessage (string message);
	void HideLobby ();
}
