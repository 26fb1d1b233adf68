/*
 * Holds a bot's name, weapons and price, plus an avatar sprite that the constructor loads from
 * Resources.
 */
using System.Collections.Generic;
using UnityEngine;

public class Bot
{
    public Bot(string name, int imgNumber, List<WeaponInfo> weapons, float price)
    {
        Name = name;
        ImageNumber = imgNumber;
        WeaponsInfo = weapons;
        Price = price;
        // Image is built from ImageNumber, which is set above, so 3 loads "FakeAvatars/fakeAvatar
        // (3)". Setting ImageNumber later does not reload the Sprite.
        Sprite = Resources.Load("FakeAvatars/" + Image, typeof(Sprite)) as Sprite;
    }

    public string Name { get; set; }
    public int ImageNumber { get; set; }
    public string Image { get { return string.Format("fakeAvatar ({0})", ImageNumber); } }

    public List<WeaponInfo> WeaponsInfo { get; set; }

    public float Price { get; set; }

    public Sprite Sprite { get; set; }
}
