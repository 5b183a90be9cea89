/*
 * Sits on the object tagged MultiplayerGameController. MpBingoCardArrayGenerator hands it each new
 * 5x5 card, which it copies row by row into the player's or the opponent's card list on the game
 * controller, so list index row * 5 + column is the card's button of that number plus one.
 */
using System.Collections.Generic;
using UnityEngine;
using General;

public class PlayerManager : MonoBehaviour
{
    public void ReceivingNumberForMuliplayerCard(int[,] cardNumbers)
    {
        FillCardList(GameControllerScript.gameController.multiPlayerMyCardList, cardNumbers);
    }

    public void ReceivingNumberForSimulationPlayerCard(int[,] cardNumbers)
    {
        FillCardList(GameControllerScript.gameController.opponentPlayerCardList, cardNumbers);
    }

    void FillCardList(List<int> cardList, int[,] cardNumbers)
    {
        cardList.Clear();
        for (int i = 0; i < cardNumbers.GetLength(0); i++)
        {
            for (int j = 0; j < cardNumbers.GetLength(1); j++)
            {
                cardList.Add(cardNumbers[i, j]);
            }
        }
    }
}
