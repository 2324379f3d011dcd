/*
 * A lazily created singleton that is not a MonoBehaviour, so its fields keep their values across
 * scene loads.
 */
using UnityEngine;

public class GameManager
{
	private static GameManager instance;

	public int CharacterId;
	
	public bool isShowAd;
	
	public bool Home = false;

	private GameManager(){}
	
	public static GameManager Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new GameManager();
			}
			
			return instance;
		}
	}

}
