/*
 * Decides whether a server reply string is one of the known error texts, logging each match as a
 * design event under a "DataSync:Error:" prefix before returning true.
 */
using UnityEngine;

public class ServerResponceManager : MonoBehaviour 
{
	public static ServerResponceManager Instance;

	private void Awake()
	{
		// The last component to wake becomes the shared instance; IsErrorMessage is static and
		// needs no instance.
		Instance = this;
	}

	public static bool IsErrorMessage(string responcetext)
	{
		switch(responcetext)
		{
			case "Could not connect to server!":
			case "Could not select levelscores DB!":
			case "Could not select messages DB!":
			case "Hash doesn't match (scores)!":
			case "Unknown action (scores)!":
			case "Hash doesn't match (messages)!":
			case "Unknown action (messages)!":
			case "MySQL SendScore query error!":
			case "MySQL GetLastSavedLevel query error!":
			case "MySQL GetUserDBID query error!":
			case "MySQL RetrieveScores query error!":
			case "MySQL AddNewUser query error!":
			case "MySQL RecieveMessages query error!":
			case "MySQL SendMessage query error!":
			{
				GA.API.Design.NewEvent("DataSync:Error:" + responcetext);
				return true;
			}
			//Scores
			case "Data was send successfully!":
			//Messages
			case "Message was send successfully!":
			{
				return false;
			}
			// Both success texts and any unlisted reply return false, so only an exact match on a
			// listed error counts as an error.
			default:
			{
				return false;
			}
		}
	}
}
