using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// One per mini game level scene ("Lv N"): its arrows and score, the shots, and its end.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager instance;
	public static int arrowCurrent;
	public static int Score;
	public int levelNumber;
	public int arrows = 5;
	/// <summary>
	/// The arrow prefab, tagged "Player", with a MiniArrow.
	/// </summary>
	public GameObject arrow;
	public float power = 0.5f;
	public GameObject outOfArrow;
	public GameObject gameFail;

	private Vector3 touchStart;
	private GameObject lastArrow;
	private int birds;
	private bool isOver;

	void Awake()
	{
		instance = this;
		levelNumber = int.Parse(SceneManager.GetActiveScene().name.Substring("Lv ".Length));
		arrowCurrent = arrows;
		Score = 0;
	}

	void Start()
	{
		birds = FindObjectsOfType<Bird>().Length;
	}

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			touchStart = Input.mousePosition;
		}
		if (Input.GetMouseButtonUp(0) && arrowCurrent > 0)
		{
			Shoot();
		}
		if (isOver)
		{
			return;
		}
		// Each bird hit adds one to Score, so all of them down wins; Play opens the next level.
		if (Score == birds)
		{
			isOver = true;
			PlayerPrefs.SetInt("MiniLevelNo", levelNumber + 1);
		}
		// Lost once the last arrow has landed (MiniArrow removes it) with a bird still up.
		else if (arrowCurrent == 0 && lastArrow == null)
		{
			isOver = true;
			gameFail.SetActive(true);
		}
	}

	private void Shoot()
	{
		lastArrow = Instantiate(arrow, transform.position, Quaternion.identity);
		lastArrow.SetActive(true);
		// Pulled back and let go: it flies the other way from where the touch moved.
		lastArrow.GetComponent<Rigidbody2D>().velocity = (touchStart - Input.mousePosition) * power;
		arrowCurrent--;
		if (arrowCurrent == 0)
		{
			outOfArrow.SetActive(true);
		}
	}
}
