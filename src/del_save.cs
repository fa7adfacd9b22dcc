using UnityEngine;
using UnityEngine.SceneManagement;

public class del_save : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void del()
    {
        // Clears every PlayerPrefs key, settings included, not just progress.
        PlayerPrefs.DeleteAll();
    }
}
