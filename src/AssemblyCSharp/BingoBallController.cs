/*
 * Shuffles a list by repeatedly moving a randomly picked element out of the input into a new list,
 * so the caller's list is left empty and the shuffled copy is returned.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AssemblyCSharp
{
	public class BingoBallController
	{

		public BingoBallController ()
		{
		}

		public List<E> ShuffleList<E>(List<E> inputList)//For Shuffling the list of ball's individual number
		{
			List<E> randomList = new List<E>();      
			System.Random r = new System.Random();
			int randomIndex = 0;
			while (inputList.Count > 0)
			{
				randomIndex = r.Next(0, inputList.Count);
				randomList.Add(inputList[randomIndex]);
				inputList.RemoveAt(randomIndex);
			}
			return randomList;
		}
	}
}
