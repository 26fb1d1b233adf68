/*
 * Plays the item scroll sound once, when the object first moves left to PosToCaught or past it.
 */
using UnityEngine;

public class RandWeaponDetector : MonoBehaviour
{
	public bool caught = false;
	public float PosToCaught = 2f;

	void Update()
	{
		if (!caught)
			if (transform.position.x <= PosToCaught)
			{
				AudioManager.Instance.PlayItemScroll();
				caught = true;
			}
	}
}
