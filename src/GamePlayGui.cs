/*
 * Slides each panel's buttons in or out once that panel is fully shown or fully hidden, by polling
 * the alpha of the pause, level-complete and game-over panels every frame.
 */
using UnityEngine;

public class GamePlayGui : MonoBehaviour
{
    public UIPanel Pause;
    public UIPanel Gameover;
    public UIPanel LevelComplet;

	void Start ()
    {

    }
	
	void Update ()
    {
        // Only exact alpha values trigger a change. While a panel is mid-fade, neither branch runs
        // and its buttons keep their last direction. Buttons are found by name every frame, so
        // each named object must exist in the scene.
        if (Pause.alpha == 1)
        {
            GameObject.Find("Resume").GetComponent<TweenPosition>().PlayForward();
            GameObject.Find("Restart").GetComponent<TweenPosition>().PlayForward();
            GameObject.Find("Menu").GetComponent<TweenPosition>().PlayForward();
        }
        else if (Pause.alpha == 0)
        {
            GameObject.Find("Resume").GetComponent<TweenPosition>().PlayReverse();
            GameObject.Find("Restart").GetComponent<TweenPosition>().PlayReverse();
            GameObject.Find("Menu").GetComponent<TweenPosition>().PlayReverse();
        }
        // The level-complete panel uses Menu1 and the game-over panel uses Menu2, so each name
        // lookup reaches a separate button from the pause panel's Menu.
        if(LevelComplet.alpha == 1)
        {
            GameObject.Find("Next").GetComponent<TweenPosition>().PlayForward();
            GameObject.Find("PlayAgain").GetComponent<TweenPosition>().PlayForward();
            GameObject.Find("Menu1").GetComponent<TweenPosition>().PlayForward();
        }
        else if (LevelComplet.alpha == 0)
        {
            GameObject.Find("Next").GetComponent<TweenPosition>().PlayReverse();
            GameObject.Find("PlayAgain").GetComponent<TweenPosition>().PlayReverse();
            GameObject.Find("Menu1").GetComponent<TweenPosition>().PlayReverse();
        }
        if (Gameover.alpha == 1)
        {   
            GameObject.Find("TryAgain").GetComponent<TweenPosition>().PlayForward();
            GameObject.Find("OtherGames").GetComponent<TweenPosition>().PlayForward();
            GameObject.Find("Menu2").GetComponent<TweenPosition>().PlayForward();
        }
        else if (Gameover.alpha == 0)
        {
            GameObject.Find("TryAgain").GetComponent<TweenPosition>().PlayReverse();
            GameObject.Find("OtherGames").GetComponent<TweenPosition>().PlayReverse();
            GameObject.Find("Menu2").GetComponent<TweenPosition>().PlayReverse();
        }
    }
    
    void PauseTween()
    {
        
    }
}
