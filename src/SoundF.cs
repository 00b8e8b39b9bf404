/*
 * Holds static audio state: AudioSource slots on the "AudioChannel" object, on/off flags for music
 * and effects, volumes and shared clips. Prepare_AudioChannel fills the slots, and SoundPlay
 * routes each request by channel. It treats channel 1 as looping background music gated by
 * gBGMusic, and every other channel as effects gated by gSoundOpen.
 */
using UnityEngine;

[System.Serializable]
public class SoundF : MonoBehaviour {

	public static GameObject AudioChannel;
	
	public static AudioSource[] AudSource = new AudioSource[6];  
  
  	public static int gBGMusic=1;
	public static int gSoundOpen=1;
  	public static int gStopSound=0;
	
  	public static float gBGMusicVolume=.1f;
  	public static float gSoundVolume=.08f;

    public static AudioClip AudLast5Sec;
    public static AudioClip AudSelect;
    public static AudioClip AudClick;
    public static AudioClip AudCoin;
    public static AudioClip AudCredits;
    public static AudioClip AudClose;

	
 	public static void Prepare_AudioChannel (int lNoofChannel) {
		int i;	
		AudioChannel =GameObject.Find("AudioChannel");
		
		// Display level 1 fills only slots 0 and 1, leaving slots 2 to 5 null; other levels fill
		// all six.
		if (PubF.gDisplayLevel ==1){
			for (i =0; i <=1 ; i++) AudSource[i] =(AudioSource)AudioChannel.AddComponent(typeof(AudioSource));
		}else {			
			for (i =0; i <=5 ; i++) AudSource[i] =(AudioSource)AudioChannel.AddComponent(typeof(AudioSource));
		}		
	}

    public static void Prepare_PubSound()
    {
        AudLast5Sec = (AudioClip)Resources.Load("Last5Sec", typeof(AudioClip));
        AudSelect = (AudioClip)Resources.Load("AudSelect", typeof(AudioClip));
        AudClick = (AudioClip)Resources.Load("AudClick", typeof(AudioClip));
        AudCoin = (AudioClip)Resources.Load("AudSelect", typeof(AudioClip));
        AudCredits = (AudioClip)Resources.Load("AudSelect", typeof(AudioClip));
        AudClose = (AudioClip)Resources.Load("AudClose", typeof(AudioClip));
    }

    public static void SoundPlay(int lChannel, AudioClip lSound, float lVolume, bool lLoop)
    {
        bool lPlay = false;

        if (lChannel == 1 && gBGMusic == 1)
        {
            lPlay = true;
            lLoop = true;
        }
        else if (lChannel != 1 && gSoundOpen == 1)
            lPlay = true;

        if (lPlay == true)
        {
            // A one-shot first stops the channel, cutting off whatever it was playing.
            if (lLoop == false)
            {
                AudSource[lChannel].Stop();
                AudSource[lChannel].PlayOneShot(lSound, lVolume);
            }
            else
            {
                // A looping channel that is already playing keeps its current clip, even if lSound
                // differs; only its volume is updated.
                if (AudSource[lChannel].isPlaying == false)
                {
                    AudSource[lChannel].clip = lSound;
                    AudSource[lChannel].volume = lVolume;
                    AudSource[lChannel].Play();
                }
                else if (AudSource[lChannel].volume != lVolume)
                {
                    AudSource[lChannel].volume = lVolume;
                }
            }
        }
    }

    public static void StopSound(int lChannel)
    {
        AudSource[lChannel].Stop();
    }

    public static void StopAllSound()
    {
        int i = 0;

        for (i = 0; i < AudSource.Length; i++)
        {
            // Skips slots left empty at display level 1.
            if (AudSource[i] != null)
                AudSource[i].Stop();
        }
    }
}
