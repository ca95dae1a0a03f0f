using UnityEngine;

public class ShowAddManager : MonoBehaviour {

    public GameObject jumpinDonutsAdd;
    public GameObject whatchAddToContinuePanel;
    public GameObject tapToStart;

	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// Opens the ad panel; CloseJunpinDonutsAdd closes it.
	/// </summary>
	public void ShowJumpinDonutsAdd()
    {
        if(!jumpinDonutsAdd.activeSelf)
        {
            jumpinDonutsAdd.SetActive(true);
        }
    }

    public void CloseJunpinDonutsAdd()
    {
        if(jumpinDonutsAdd.activeSelf)
        {
            jumpinDonutsAdd.SetActive(false);
        }
    }
}
