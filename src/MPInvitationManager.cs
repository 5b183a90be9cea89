/*
 * Keeps the last invitation that the game-services plugin delivered (MPAuthenticationScript
 * registers OnInvitationReceived after sign-in) until the lobby accepts it or clears it.
 */
using GooglePlayGames.BasicApi.Multiplayer;

public class MPInvitationManager
{
    private static MPInvitationManager instance = new MPInvitationManager();

    private Invitation invitation;
    private bool shouldAutoAccept;

    public static MPInvitationManager Instance
    {
        get { return instance; }
    }

    public Invitation Invitation
    {
        get { return invitation; }
    }

    public bool ShouldAutoAccept
    {
        get { return shouldAutoAccept; }
    }

    public void OnInvitationReceived(Invitation receivedInvitation, bool autoAccept)
    {
        invitation = receivedInvitation;
        shouldAutoAccept = autoAccept;
    }

    public void Clear()
    {
        invitation = null;
        shouldAutoAccept = false;
    }
}
