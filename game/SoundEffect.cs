using System;
using UnityEngine;
/// <summary>
/// Toggles music playback on click and swaps the sprite between one and two.
/// </summary>
[Serializable]
public class SoundEffect : MonoBehaviour
{
    public GameObject Sound;
    private bool Check;
    public Sprite one;
    public Sprite two;
    private SpriteRenderer spritesource;
    public virtual void Start() {
        spritesource = GetComponent<SpriteRenderer>();
        if (spritesource.sprite == null)
            spritesource.sprite = one;
        // Check true means the next click plays; a click while playing pauses.
        Check = true;
    }
    public virtual void Update() {
    }
    public virtual void OnClick() {
        if (!Check) {
            Sound.audio.Pause();
            Check = true;
            if (spritesource.sprite == one)
                spritesource.sprite = two;
        } else {
            Sound.audio.Play();
            Check = false;
            if (spritesource.sprite != one)
                spritesource.sprite = one;
        }
    }
    public virtual void Main() {
    }
}
