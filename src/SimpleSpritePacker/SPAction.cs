/*
 * Serializable record of one sprite add or remove request, holding the affected object and its
 * sprite entry.
 */
using UnityEngine;

namespace SimpleSpritePacker
{
	[System.Serializable]
	public class SPAction
	{
		public enum ActionType
		{
			Sprite_Add,
			Sprite_Remove
		}
		
		public ActionType actionType;
		public Object resource;
		public SPSpriteInfo spriteInfo;
		
	}
	
}
