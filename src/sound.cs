/*
 * Keeps one music source alive across scenes. While the audio preference is 1, it starts a random
 * track of three whenever none is playing, never the one just played; otherwise it stops.
 */
using UnityEngine;

public class sound : MonoBehaviour {                                                        
	
	AudioSource son;
	int j;
	
	public AudioClip sound1;
    public AudioClip sound2;
    public AudioClip sound3;
	
	
	
	
	
	void Start () {
	
		DontDestroyOnLoad(gameObject);
		son = GetComponent<AudioSource>();
	
		if (PlayerPrefs.GetInt("audio") == 1)
		{    
	        son.Play ();
			// j marks track 1 as the last one played, so the first random pick is 2 or 3.
			j = 1;
		}
	}
	
	
	void Update () {
						
		
		
		if (PlayerPrefs.GetInt("audio") == 1)
		{    
			if (!son.isPlaying) {
			
				int i = Random.Range(1,4);
				while (i == j) {
					i = Random.Range(1,4);
				}
				j = i;
				if (i == 1)
				{
					son.clip = sound1;
					son.Play ();
				}
			
				if (i == 2)
				{
					son.clip = sound2;
					son.Play ();
				}
			
				if (i == 3)
				{
					son.clip = sound3;
					son.Play ();
				}
			}
		}else 
		{
			son.Stop();
		}
	}
}
