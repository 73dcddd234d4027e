using UnityEngine;

/// <summary>
/// Drives the loading doors' Animator on its own object ("MyCanvas") through the bool "open".
/// </summary>
public class animationControler : MonoBehaviour
{
	public void open_doors()
	{
		GetComponent<Animator>().SetBool("open", true);
	}

	public void close_doors()
	{
		GetComponent<Animator>().SetBool("open", false);
	}
}
