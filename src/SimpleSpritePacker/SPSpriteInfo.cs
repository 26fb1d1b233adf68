/*
 * Serializable pairing of a source asset with the sprite it produced, giving a display name, a
 * size for sorting, and ordering by name.
 */
using UnityEngine;
using System;

namespace SimpleSpritePacker
{
	[Serializable]
	public class SPSpriteInfo : IComparable<SPSpriteInfo>
	{
		public UnityEngine.Object source;
		public Sprite targetSprite;

		public string name {
			get {
				// Prefers the packed sprite's name, then the source's name, and falls back to an
				// empty string when both are unset.
				if (targetSprite != null)
					return targetSprite.name;
				if (source != null)
					return source.name;
				return string.Empty;
			}
		}

		public Vector2 sizeForComparison {
			get {
				// A non-null source that is neither a Texture2D nor a Sprite yields Vector2.zero,
				// because targetSprite is read only when source is null.
				if (source != null) {
					if (source is Texture2D)
						return new Vector2 ((source as Texture2D).width, (source as Texture2D).height);
					if (source is Sprite)
						return (source as Sprite).rect.size;
				} else if (targetSprite != null)
					return targetSprite.rect.size;

				return Vector2.zero;
			}
		}

		public int CompareTo(SPSpriteInfo other)
		{
			return this.name.CompareTo(other.name);
		}
	}
}
