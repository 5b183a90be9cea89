/*
 * Signs the player in to the game services from the sign-in alert's button. The lobby names the
 * action that asked for the sign-in ("randombattle", "playwithfriends" or "inboxsignin") when it
 * opens the alert; after a sign-in the alert closes, invitations start to arrive in
 * MPInvitationManager, and the event for that action is raised, or the mode-selection event when
 * no lobby action asked.
 */
using UnityEngine;
using General;
using GooglePlayGames;

public class MPAuthenticationScript : MonoBehaviour
{
    public delegate void SignInEventHandler();
    public static event SignInEventHandler OnTriggerStartRandomBattleSignInEventHandler;
    public static event SignInEventHandler OnTriggerPlaywithFriendsSignInEventHandler;
    public static event SignInEventHandler OnTriggerInboxSignInEventHandler;
    public static event SignInEventHandler OnTriggerModeSelectionSignInEventHandler;

    public GameObject signInAlertScreen;

    private string gameTypeSignInState = string.Empty;

    /// <summary>
    /// True while the player is signed in to the game services.
    /// </summary>
    public static bool signingIn
    {
        get { return PlayGamesPlatform.Instance.IsAuthenticated(); }
    }

    void OnEnable()
    {
        MPLobbySceneReferenceScript.OnTriggerGameTypeSignInStateEventHandler += MPLobbySceneReferenceScript_OnTriggerGameTypeSignInStateEventHandler;
    }

    void OnDisable()
    {
        MPLobbySceneReferenceScript.OnTriggerGameTypeSignInStateEventHandler -= MPLobbySceneReferenceScript_OnTriggerGameTypeSignInStateEventHandler;
    }

    void MPLobbySceneReferenceScript_OnTriggerGameTypeSignInStateEventHandler(string message)
    {
        gameTypeSignInState = message;
    }

    public void SignIn()
    {
        GameControllerScript.gameController.PlaySoundEffects(GameControllerScript.AudioEffect.SelectBtn);
        PlayGamesPlatform.Instance.Authenticate((bool success) =>
        {
            Debug.Log("Sign in " + success);
            if (!success)
            {
                return;
            }
            PlayGamesPlatform.Instance.RegisterInvitationDelegate(MPInvitationManager.Instance.OnInvitationReceived);
            signInAlertScreen.SetActive(false);
            GameControllerScript.gameController.isSignInAlertEnabled = false;

            string signInState = gameTypeSignInState;
            gameTypeSignInState = string.Empty;
            if (signInState == "randombattle")
            {
                if (OnTriggerStartRandomBattleSignInEventHandler != null)
                {
                    OnTriggerStartRandomBattleSignInEventHandler();
                }
            }
            else if (signInState == "playwithfriends")
            {
                if (OnTriggerPlaywithFriendsSignInEventHandler != null)
                {
                    OnTriggerPlaywithFriendsSignInEventHandler();
                }
            }
            else if (signInState == "inboxsignin")
            {
                if (OnTriggerInboxSignInEventHandler != null)
                {
                    OnTriggerInboxSignInEventHandler();
                }
            }
            else
            {
                if (OnTriggerModeSelectionSignInEventHandler != null)
                {
                    OnTriggerModeSelectionSignInEventHandler();
                }
            }
        });
    }
}
