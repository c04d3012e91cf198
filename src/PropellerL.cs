using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class PropellerL : MonoBehaviour {
	
	// Tournament level; levelloadP loads the scene "prop" + pLVL.
	[System.NonSerialized]
	public static int pLVL;
	[System.NonSerialized]
	public static int mState;
	// Handed to the tournament SDK at the end of a match.
	[System.NonSerialized]
	public static Dictionary<string, object> matchResult = new Dictionary<string, object>();
	[System.NonSerialized]
	public static int iScore;
	
	public PropellerSDKListener m_listener = new PropellerSDKListener();
	
	/// <summary>
	/// The faster the run (time with penalty), the higher the score.
	/// </summary>
	public void calcScore(float time)
	{
		iScore = score(time);
	}
	
	/// <summary>
	/// A time of 0 (fail or quit) scores 0.
	/// </summary>
	public void addScore(float time)
	{
		matchResult["score"] = (time == 0) ? 0 : score(time);
	}
	
	int score(float time)
	{
		return (int)(100000 / time);
	}
}
