/*
 * Each frame reads saved progress from PlayerPrefs and sets which buttons can be pressed: dosh,
 * pel and kafe by the "Money" balance, list, off and bir by "Level", and the rest by level or by
 * saved ownership keys. Nothing is cached, so any script that writes these keys changes the
 * buttons by the next frame. A missing key reads as 0, so a save with no keys leaves every button
 * disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class Butt : MonoBehaviour {
	public Button dosh;
	public Button pel;
	public Button kafe;
	public Button game;
	public Button rpg;
	public Button pab;
	public Button list;
	public Button off;
	public Button web;
	public Button bir;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//For
		if (PlayerPrefs.GetInt ("Mb1") >= 1) { 
			// rpg is enabled if any of Mb1 through Mb7 is at least 1. The chain stops at the first
			// match, so the order of the keys does not change the result.
			rpg.interactable = true; 
		} else if (PlayerPrefs.GetInt ("Mb2") >= 1) {
			rpg.interactable = true;
		} else if (PlayerPrefs.GetInt ("Mb3") >= 1) {
			rpg.interactable = true;
		} else if (PlayerPrefs.GetInt ("Mb4") >= 1) {
			rpg.interactable = true;
		} else if (PlayerPrefs.GetInt ("Mb5") >= 1) {
			rpg.interactable = true;
		} else if (PlayerPrefs.GetInt ("Mb6") >= 1) {
			rpg.interactable = true;
		} else if (PlayerPrefs.GetInt ("Mb7") >= 1) {
			rpg.interactable = true;
		} else {
			rpg.interactable = false;
		}

		//Eda

		if (PlayerPrefs.GetInt ("Money") >= 22) {
			// The thresholds 22, 110 and 500 are the same amounts EatMenu's Dosh, Pel and Kafe
			// require before they add to Eat.
			dosh.interactable = true;
		}
		else {
			dosh.interactable = false;
		}

		if (PlayerPrefs.GetInt ("Money") >= 110) {
			pel.interactable = true;
		}
		else {
			pel.interactable = false;
		}

		if (PlayerPrefs.GetInt ("Money") >= 500) {
			kafe.interactable = true;
		}
		else {
			kafe.interactable = false;
		}

		//Rabota

		if (PlayerPrefs.GetInt ("Level") >= 5) {
			// Click hides its list, off and bir objects at these same levels, 5, 10 and 30, and
			// hides web at 20.
			list.interactable = true;
		} else {
			list.interactable = false;
		}

		if (PlayerPrefs.GetInt ("Level") >= 10) {
			off.interactable = true;
		} else {
			off.interactable = false;
		}
		if (PlayerPrefs.GetInt ("Level") >= 30) {
			bir.interactable = true;
		} else {
			bir.interactable = false;
		}

		//Other
		if (PlayerPrefs.GetInt ("Level") >= 5) {
			game.interactable = true;
		} else {
			game.interactable = false;
		}
		if(PlayerPrefs.GetInt("Dota") >= 1) { 
			pab.interactable = true; 
		} else {
			pab.interactable = false;
		}

		// Level must be at least 20 and one of PC1 through PC6 must be at least 1. For example,
		// Level 25 with only PC4 set falls through three branches and enables web on the fourth,
		// while Level 19 disables it whatever the PC keys hold.
		if (PlayerPrefs.GetInt ("Level") >= 20 && PlayerPrefs.GetInt("PC1") >= 1){
			web.interactable = true;
		}
		else if (PlayerPrefs.GetInt ("Level") >= 20 && PlayerPrefs.GetInt("PC2") >= 1){
			web.interactable = true;
		}
		else if (PlayerPrefs.GetInt ("Level") >= 20 && PlayerPrefs.GetInt("PC3") >= 1){
			web.interactable = true;
		}
		else if (PlayerPrefs.GetInt ("Level") >= 20 && PlayerPrefs.GetInt("PC4") >= 1){
			web.interactable = true;
		}
		else if (PlayerPrefs.GetInt ("Level") >= 20 && PlayerPrefs.GetInt("PC5") >= 1){
			web.interactable = true;
		}
		else if (PlayerPrefs.GetInt ("Level") >= 20 && PlayerPrefs.GetInt("PC6") >= 1){
			web.interactable = true;
		}
		else {
			web.interactable = false;
		}
	}
}
