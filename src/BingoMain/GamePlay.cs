using UnityEngine;
using UnityEngine.SceneManagement;

using BingoMain;
using UnityEngine.UI;
using General;

namespace BingoMain{
	public class GamePlay : MonoBehaviour {
		

			// Use this for initialization
			void Start () {
				NoOfCardsFunction(GameControllerScript.gameController.CardsPlayed);//To know the value that was set earlier
		
			}
		
			public void NoOfCardsFunction(int noOfCards){
				for(int i=1;i<=noOfCards;i++){
				Cards.InsideCardsClass cardsClassObj=new Cards.InsideCardsClass();
			}
		}
	}
}
