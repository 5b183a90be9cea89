/*
 * Plain serializable data classes for the multiplayer exchange. They carry the opponent's profile
 * and card numbers, the ball list with its pattern type, acknowledgements, a daubed button's id, a
 * bingo result with a bar name, invitation replies, a game start result and profile details. Every
 * class uses public auto-properties except RandomOpponentUserData, which holds public fields.
 */
using System.Collections.Generic;
using System;
using UnityEngine;


[Serializable]
public class PlayerData
{
    public string oppUserName { get; set; }
    public string oppPlayerProfile_ImageURL { get; set; }
    public List<int> cardsInOppPlayer { get; set; }
}

[Serializable]
public class BallContainerData              // container creation for ball
{
    public List<int> ballContainertoOppPlayer { get; set; }
    public string patternType { get; set; }


}

[Serializable]
public class AcknowlegementData         // for acknowledgement
{
    public string ackMessage { get; set; }
}

[Serializable]
public class ButtonDaubData             // button click send 
{
    public string daubButtonId { get; set; }
}

[Serializable]
public class BingoWinData               // for bingo win = True,false
{
    public bool gettingBingo { get; set; }
    public string bingoPatternBarName { get; set; }
}

[Serializable]
public class InvitationAcceptData
{
    public string oppUserName { get; set; }
    public string oppPlayerProfile_ImageURL { get; set; }
    public string invitationStatus { get; set; }
}
[Serializable]
public class GameStartsData
{
    public string finalResult { get; set; }
}

[Serializable]
public class MyProfileDetails
{
    public string myUserName { get; set; }
    public string myProfile_ImageURL { get; set; }
}

[Serializable]
public class OpponentProfileDetails
{
    public string oppUserName { get; set; }
    public string oppProfile_ImageURL { get; set; }
}

[Serializable]
public class RandomOpponentUserData
{
    public string UserId;
    public string UserName;
    public string ProfilePicture;
}
