/*
 * Holds one AudioSource per game sound and a play method for each, reached through a static
 * instance that Awake sets. Each method plays the clip assigned to its own source once at full
 * volume with PlayOneShot, so repeated calls overlap instead of cutting each other off.
 */
using System.Collections.Generic;
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    /// <summary>
    /// Awake sets this each time it runs, so the last instance to wake wins, and it is null before
    /// any Awake.
    /// </summary>
    public static AudioManager Instance { get; private set; }

    public AudioSource CrateOpen;
    public AudioSource CreateItemScroll;
    public AudioSource SelectCase;
    public AudioSource ButtonClick;
    public AudioSource PageScroll;
    public AudioSource BeepClear;
    public AudioSource Invalid;
    public AudioSource ArmsRaceWin;
    public AudioSource ArmsRaceLose;

    public List<AudioSource> DropItem;

    private void Awake()
    {
        Instance = this;
    }

public void PlayItemScroll()
    {
        CreateItemScroll.PlayOneShot(CreateItemScroll.clip, 1f);
    }

    /// <summary>
    /// The quality value indexes DropItem directly and must be from 0 to DropItem.Count - 1; for
    /// example, 2 plays the third source.
    /// </summary>
    public void PlayItemDrop(int quality)
    {
        DropItem[quality].PlayOneShot(DropItem[quality].clip, 1f);
    }

    public void PlayCrateOpen()
    {
        CrateOpen.PlayOneShot(CrateOpen.clip, 1f);
    }

    public void PlaySelectCase()
    {
        SelectCase.PlayOneShot(SelectCase.clip, 1f);
    }

    public void PlayButtonClick()
    {
        ButtonClick.PlayOneShot(ButtonClick.clip, 1f);
    }

    public void PlayPageScroll()
    {
        PageScroll.PlayOneShot(PageScroll.clip, 1f);
    }

    public void PlayBeepClear()
    {
        BeepClear.PlayOneShot(BeepClear.clip, 1f);
    }

    public void PlayInvalid()
    {
        Invalid.PlayOneShot(Invalid.clip, 1f);
    }

    public void PlayArmsRaceWin()
    {
        ArmsRaceWin.PlayOneShot(ArmsRaceWin.clip, 1f);
    }

    public void PlayArmsRaceLose()
    {
        ArmsRaceLose.PlayOneShot(ArmsRaceLose.clip, 1f);
    }
}
