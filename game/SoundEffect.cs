/*
 * A click toggles the Sound object's audio between playing and paused, and swaps the sprite to
 * match: one while playing, two while paused.
 */
using System;
using UnityEngine;
[Serializable]
public class SoundEffect : MonoBehaviour
{
    public GameObject Sound;
    private bool paused;
    public Sprite one;
    public Sprite two;
    private SpriteRenderer spritesource;
    public virtual void Start() {
        spritesource = GetComponent<SpriteRenderer>();
        // An empty sprite is filled with one, so the starting paused state shows one rather than
        // two.
        if (spritesource.sprite == null)
            spritesource.sprite = one;
        // While paused the next click plays; a click while playing pauses.
        paused = true;
    }
    public virtual void Update() {
    }
    public virtual void OnClick() {
        if (!paused) {
            Sound.audio.Pause();
            paused = true;
            // Swaps only from one to two, so a sprite that is neither stays as it is on pause.
            if (spritesource.sprite == one)
                spritesource.sprite = two;
        } else {
            Sound.audio.Play();
            paused = false;
            if (spritesource.sprite != one)
                spritesource.sprite = one;
        }
    }
    public virtual void Main() {
    }
}
