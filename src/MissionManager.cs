using UnityEngine;

public class MissionManager : MonoBehaviour {
    public GameObject[] Missions;
    public int MissionNumber;

	void Awake ()
    {
        // "Mission" is 1-based: value 1 activates Missions[0].
        Missions[PlayerPrefs.GetInt("Mission")-1].SetActive(true);
        
	}
	
	void Start ()
    {

    }
    void Update()
    {

    }
}
