/*
 * Plays countdown clips on this object's AudioSource. play_3, play_2, play_1 and play_go select
 * audio indexes 0 to 3 in that order, so the array needs four clips.
 */
using UnityEngine;

public class start_sound : MonoBehaviour {
	public bool[] flags;
	public AudioClip[] audio;
	// Use this for initialization
	void Start () {
		flags=new bool[4];
		flags[0]=flags[1]=flags[2]=flags[3]=false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void play_3()
	{
		GetComponent<AudioSource>().clip=audio[0];
		GetComponent<AudioSource>().Play();
	}
	public void play_2()
	{
		GetComponent<AudioSource>().clip=audio[1];
		GetComponent<AudioSource>().Play();
	}
	public void play_1()
	{
		GetComponent<AudioSource>().clip=audio[2];
		GetComponent<AudioSource>().Play();
	}
	public void play_go()
	{
		GetComponent<AudioSource>().clip=audio[3];
		GetComponent<AudioSource>().Play();
	}
}
