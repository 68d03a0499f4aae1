/*
 * Shows the scene name once at start, and every frame copies the arrow count and score from
 * GameManager's static fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UI : MonoBehaviour {
	private void Start()
	{
		levelName.text = SceneManager.GetActiveScene().name;
	}

	private void Update()
	{
		arrow.text = GameManager.arrowCurrent + string.Empty;
		score.text = GameManager.Score + string.Empty;
	}

	public Text levelName;

	public Text arrow;

	public Text score;
}
