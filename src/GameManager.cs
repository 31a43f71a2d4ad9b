/*
 * Holds game-wide shopping state and counters in one lazily created shared instance that every
 * caller of Instance reads and changes.
 */
using UnityEngine;

public class GameManager {
	private static GameManager instance;

	public bool	b_isShoping = false;
	public int	i_shoppinItemCount = 0;

	public int	i_CookiesCount = 0;

	public int	i_CookSelect;
	// Use this for initialization
	GameManager ()
	{
	}

	public static GameManager Instance {
		get {
			if (instance == null)
				instance = new GameManager ();
			return instance;

		}

	}

}
