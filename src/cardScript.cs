using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One memory card. state 0 is face down, 1 face up and 2 matched; gameManager gives each card its
/// cardValue and compares the face-up cards on each release.
/// </summary>
public class cardScript : MonoBehaviour {

	// Set by gameManager while a pair is compared, so no other card turns until falseCheck ends;
	// a new set of cards starts with none pending.
	public static bool DO_NOT = false;

	public int state;
	public int cardValue;
	public bool initialized;

	Sprite cardBack;
	Sprite cardFace;

	public void setupGraphics()
	{
		gameManager manager = GameObject.Find("gameManager").GetComponent<gameManager>();
		cardBack = manager.getCardBack();
		cardFace = manager.getCardFace(cardValue);
		GetComponent<Image>().sprite = cardBack;
		DO_NOT = false;
	}

	// The card's Button calls this.
	public void flipCard()
	{
		if (state == 0 && !DO_NOT)
		{
			state = 1;
			GetComponent<Image>().sprite = cardFace;
		}
	}

	public void falseCheck()
	{
		Invoke("pause", 1f);
	}

	// A matched card keeps its face, any other turns back.
	void pause()
	{
		if (state == 0)
		{
			GetComponent<Image>().sprite = cardBack;
		}
		else
		{
			GetComponent<Image>().sprite = cardFace;
		}
		DO_NOT = false;
	}
}
