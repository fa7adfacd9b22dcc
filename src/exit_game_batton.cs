using UnityEngine;

public class exit_game_batton : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
    }

    // Update is called once per frame
    void Update () {
		
	}

    public void exit_game()
    {
        // Application.Quit does nothing in the editor.
        Application.Quit();
    }
}
