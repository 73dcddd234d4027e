/*
 * Serializable record pairing username, score and rank strings with a texture.
 */
using UnityEngine;

[System.Serializable]
public class Item {
	public string username;
	public string score;
	public string rank;
	public Texture2D profilepic;
}
