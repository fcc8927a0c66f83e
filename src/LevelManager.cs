/*
 * On Awake, activates one entry of levels chosen from saved player preferences: the Mission value
 * picks which saved level key to read, and that stored level number, counting from one, indexes
 * the array.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
    public GameObject[] levels;
    public int LEvelNumber;

	void Awake ()
	{
        // Mission 1 reads Level and missions 2 to 5 read LevelM2 to LevelM5; any other value
        // activates nothing. Example: Mission 3 with LevelM3 of 2 activates levels[1].
        switch (PlayerPrefs.GetInt("Mission"))
        {
            case 1:
                levels[PlayerPrefs.GetInt("Level") - 1].SetActive(true);
                break;

            case 2:
                levels[PlayerPrefs.GetInt("LevelM2") - 1].SetActive(true);
                break;

            case 3:
                levels[PlayerPrefs.GetInt("LevelM3") - 1].SetActive(true);
                break;

            case 4:
                levels[PlayerPrefs.GetInt("LevelM4") - 1].SetActive(true);
                break;
            case 5:
                levels[PlayerPrefs.GetInt("LevelM5") - 1].SetActive(true);
                break;

        }
	}
	
	void Start () {
        
    }

    // Update is called once per frame
    void Update () {
        
    }
}
