using UnityEngine;

public class ShowAddManager : MonoBehaviour {

    public GameObject jumpinDonutsAdd;
    public GameObject whatchAddToContinuePanel;
    public GameObject tapToStart;

	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// The panel is only opened here. Closing does nothing at present.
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
    }
}
